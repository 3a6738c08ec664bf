using UnityEngine;

/// <summary>
/// Closes the app when clicked.
/// </summary>
public class onQuit : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Application.Quit does nothing in the editor or on web players.
	/// </summary>
	void OnMouseDown () { //This function is called when the player has press the
		//quit button. The application is then closed.
		Application.Quit ();
	}
}
