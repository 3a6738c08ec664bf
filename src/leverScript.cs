using UnityEngine;

/// <summary>
/// Clicking the lever picks one of five abilities at random, shows its name on "abilityName" and
/// writes a result line to "playerName".
/// </summary>
public class leverScript : MonoBehaviour {

	public int turn;
	public int abilityPlayer1;
	public int abilityPlayer2;
	public int randomAbility;
	public AnimationClip gcAnimation;
	public TextMesh tempTextMesh;
	public string name1;
	public string name2;
	public bool done;
	
	// Use this for initialization
	void Start () {
		done = false;
		turn = 6; // 6 is just a number for testing
		name1 = onPlayer1.player1Text;
		name2 = onPlayer2.player2Text;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// detecting a click
	void OnMouseDown () {	
		// The first click moves turn from its Start value of 6 to 0, so player 1 pulls first.
		if (done==false)
			{turn = 0;
			done = true;}
		// generating a random number between 0-4
		randomAbility = Random.Range(0,5);

		// play animation, and get variable from the animation
		animation.Play(gcAnimation.name);
		
		// creating array of choices, letting the computer choose using the random number above
		switch (randomAbility){

			case(0):
			   	tempTextMesh = (TextMesh) GameObject.Find("abilityName").GetComponent(typeof(TextMesh));
			   	tempTextMesh.text = "NULL";
				break;
			case(1):
				tempTextMesh = (TextMesh) GameObject.Find("abilityName").GetComponent(typeof(TextMesh));
				tempTextMesh.text = "DOUBLE TROUBLE";
				break;
		   	case(2):
				tempTextMesh = (TextMesh) GameObject.Find("abilityName").GetComponent(typeof(TextMesh));
				tempTextMesh.text = "RESET";
				break;
		   	case(3):
				tempTextMesh = (TextMesh) GameObject.Find("abilityName").GetComponent(typeof(TextMesh));
				tempTextMesh.text = "GAME CHANGER";
				break;
		   	case(4):
				tempTextMesh = (TextMesh) GameObject.Find("abilityName").GetComponent(typeof(TextMesh));
				tempTextMesh.text = "SWITCHEROO";
				break;
		    default:
		    Debug.Log("something went wrong");
		    	break;
		}
		
		// player 1 turn
		if(turn == 0){
			tempTextMesh = (TextMesh) GameObject.Find("playerName").GetComponent(typeof(TextMesh));
			tempTextMesh.text = "player 1" + " wins";
			turn = 1;
		}
		
		// player 2 turn
		else if(turn == 1){
			tempTextMesh = (TextMesh) GameObject.Find("playerName").GetComponent(typeof(TextMesh));
			tempTextMesh.text = "player 2" + " wins";
			turn = 0;
		}

	}
}
