using UnityEngine;

/// <summary>
/// Text field for player 2's name, stored in a static so later scenes can read it.
/// </summary>
public class onPlayer2 : MonoBehaviour {
	
	// Create a string that saves local player's name
	public static string player2Text = "Player 2"; //player2Text can be set
	public static TextMesh player2TM;
	
	public bool mouseDown;
	public char name;
	private TouchScreenKeyboard myKeyboard2; //Clear on touch.

	public bool given;
	
	//Customised font
	public GUIStyle myCustomStyle;
	public Font mycustomFont;
	public float originalWidth;
	public float originalHeight;
	
	private Vector3 scale;
	
	
	// Use this for initialization
	void Start () {
		myCustomStyle.font = mycustomFont; //Sets the style to the customised font
		myCustomStyle.normal.textColor = Color.white; //Sets the color of the text
		myCustomStyle.fontSize = 60; //Sets the size of the text
		
		originalHeight = 720; //Original height for optimal fit
		originalWidth = 1280; //Original width for optimal fit
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI () {
		// Same 1280x720 scaling as player 1; the field at x = 730 sits on the right half of the
		// screen.
		scale.x = Screen.width  / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 1), Quaternion.identity, scale);
		// Limited to 9 characters, like player 1's name.
		player2Text = GUI.TextField(new Rect(730, 240, 500, 70), player2Text, 9, myCustomStyle); //Makes the textfield editable
		GUI.matrix = svMat;	// restore matrix
			
			
	}
}
