using UnityEngine;

/// <summary>
/// Empty script, used only as a component.
/// </summary>
public class pickUp : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
