using UnityEngine;

/// <summary>
/// Handles a click by doing nothing.
/// </summary>
public class onReset : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown () {
	}
}
