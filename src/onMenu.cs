using UnityEngine;

public class onMenu : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/* Switch to the first level from the game and set the pause item as 
	enabled in order for the user to be able to select it */
	void OnMouseDown () {
		// LoadLevel finishes after this frame, so the Find calls below act on pauseCube and
		// pauseTex in the scene that is still loaded.
		Application.LoadLevel (1);
		GameObject.Find("pauseCube").renderer.enabled = true;
		GameObject.Find("pauseCube").collider.enabled = true;
		GameObject.Find("pauseTex").renderer.enabled = true;
	}
}
