using UnityEngine;

/// <summary>
/// On press, loads the scene at build index 1.
/// </summary>
public class onBack : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown () {
		Application.LoadLevel (1);
	}
}
