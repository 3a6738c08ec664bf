using UnityEngine;

/// <summary>
/// Draws a "Play Again" button in the top left that loads scene 0.
/// </summary>
public class theGui : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//Method to see the "GUI" button and control its action
	void OnGUI () {
	GUI.Box (new Rect (10, 10, 100, 90), "");
		// GUI.Button returns true only on the frame it is clicked.
		if (GUI.Button (new Rect (20, 40, 80, 20), "Play Again"))
            Application.LoadLevel (0); // When the user presses the buton, the first scene is loaded.
	}
}
