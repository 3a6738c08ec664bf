using UnityEngine;

/// <summary>
/// rightCubeDown is true from press until release on this object.
/// </summary>
public class rightRotateScript : MonoBehaviour {

	
	public bool rightCubeDown;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown () {
		rightCubeDown = true;
	}
	
	void OnMouseUp () {
		rightCubeDown = false;
	}
}
