using UnityEngine;

public class onContinue : MonoBehaviour {
	
	public string name1;
	public string name2;
	
	/// <summary>
	/// The names are copied every frame, so OnMouseDown sees the values from the last Update.
	/// </summary>
	void Update () {
		name1 = onPlayer1.player1Text;
		name2 = onPlayer2.player2Text;
	}
	
	void OnMouseDown () { //This function is called when the player has pressed the continue button.
		Debug.Log("found"); //This writes "found" in the log file for debug purpose.
		// Only a fully empty name gets the default; a name of spaces is kept as it is.
		if(name1 == string.Empty) //If the string in the text mesh is empty
			onPlayer1.player1Text = "Player 1"; //Its name is set to the default
		if(name2 == string.Empty)
			onPlayer2.player2Text = "Player 2";//Same for player2
		// Loads scene 2 after both names are set, so that scene reads the final names.
		Application.LoadLevel (2); //The level is loaded.
		
	}
}
