using UnityEngine;

/// <summary>
/// Static names outlive scene loads; each text field is limited to 25 characters.
/// </summary>
public class namesGUI : MonoBehaviour {

	
	public static string player1o = "Player 1";
	public static string player2x = "Player 2";
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	/// <summary>
	/// OnGUI can run several times per frame, and each call draws both fields and stores any edits.
	/// </summary>
	void OnGUI () {
		player1o = GUI.TextField(new Rect(200, 200, 200, 20), player1o, 25);
		player2x = GUI.TextField(new Rect(200, 230, 200, 20), player2x, 25);
	}
}
