using UnityEngine;

public class whichWinner : MonoBehaviour {
	
	//string which will contain the current scene
	//used for deciding which winner with which
	//environment can be loaded.
	public string loadedScene;

	// Use this for initialization
	void Start () {
			
	}
	// Update is called once per frame
	void Update () {
		
	}
		
	//Loads the corresponding pair of scene for the 
	//instances when the user has scored 10 points
	//using the switcheroo ability.	
	 public void LoadWinnerScene (int winner) {
			// The winner argument is ignored, and a scene other than 3, 4 or 5 loads nothing.
			if(Application.loadedLevel == 5)// Level 5 is in the same environment as 10
				Application.LoadLevel(10);
			if(Application.loadedLevel == 3) // Level 3 is in the same environment as 8
				Application.LoadLevel(8);
			if(Application.loadedLevel == 4) // Level 4 is in the same environment as 9
				Application.LoadLevel(9);
				
	}
}
