using UnityEngine;

/// <summary>
/// Reloads the current scene and shows the pause button again.
/// </summary>
public class onReplay : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/* Relaod the currently loaded level from the game and set the pause item as 
	enabled in order for the user to be able to select it */
	void OnMouseDown () {
		// The load happens after this frame, so the Find calls below act on the current scene's
		// objects.
		Application.LoadLevel (Application.loadedLevel);
		GameObject.Find("pauseCube").renderer.enabled = true;
		GameObject.Find("pauseCube").collider.enabled = true;
		GameObject.Find("pauseTex").renderer.enabled = true;

	}
}
