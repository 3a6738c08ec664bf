using UnityEngine;

/// <summary>
/// Text field for player 1's name, stored in a static so later scenes can read it.
/// </summary>
public class onPlayer1 : MonoBehaviour {
	
	// Create a string that saves local player's name
	public static string player1Text = "Player 1"; //player1Text can be set
	public static TextMesh player1TM;
	
	public bool mouseDown;
	public char name;
	private TouchScreenKeyboard myKeyboard1; //Clear on touch.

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
		
		// Layout is written for 1280x720 and scaled to the real screen.
		originalHeight = 720; //Original height for optimal fit
		originalWidth = 1280; //Original width for optimal fit
			
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI () {
		// For example, a 1920x1080 screen gives a scale of (1.5, 1.5), so the field at x = 100 is
		// drawn at x = 150.
		scale.x = Screen.width  / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        // The matrix is restored afterwards so that other OnGUI code keeps its own scale.
        var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 1), Quaternion.identity, scale); //Helps keep the same size on all screens
		// Names are limited to 9 characters.
		player1Text = GUI.TextField(new Rect(100, 240, 500, 70), player1Text, 9, myCustomStyle); //Makes the textfield editable
		GUI.matrix = svMat;	// restore matrix
	}
}
