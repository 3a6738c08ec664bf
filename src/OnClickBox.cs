/*
 * Runs one cube of a 27-cell board, named by its three-digit id. With featureID 0, a click places
 * the current player's mark through createXO, stores 1 for X or 0 for O in TicTacToe and passes
 * the turn through the static player field, which all cubes share with featureID and theNumber.
 * Each frame shows the player's ability texture and, once featureBox reports the ability done,
 * runs it: clear and prefill, random values, a flag on cube 111, or a swap of all marks.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OnClickBox : MonoBehaviour {
	public Vector3 thisPosition;
	[System.NonSerialized]
	public static string player;
	public Vector3 thisCube;
	public bool done;
	public AudioClip myClip;
	public AudioClip myClip2;
	public string name1;
	public string name2;
	public TextMesh theTextMesh;
	public int winner;
	private bool isPaused;
	[System.NonSerialized]
	public static int featureID;
	public int tempInt;
	public string tempId;
	public Vector3 tempPos;
	public GameObject[] tempObject;
	public int timer;
	public bool isDone;
	/// <summary>
	/// Each id is a cube's GameObject name and, parsed as int, its cubeArray key: "012" gives key
	/// 12 and, through ConvertToPosition, position (0, 1, 2).
	/// </summary>
	public string[] cubeIdArray = new string[]{"000", "100", "200", "001", "101", "201", "002", "102", "202", "010", "110", "210", "011", "111", "211", "012", "112", "212", "020", "120", "220", "021", "121", "221", "022", "122", "222"};
	public Hashtable arrayHere = new Hashtable();
	public Hashtable arrayThere = new Hashtable();
	[System.NonSerialized]
	public static int theNumber;
	public int[] randomArray;
	public int thisNumber;
	public int oFeature;
	public int xFeature;
	
	public Texture texGameChanger;
	public Texture texSwitcheroo;
	public Texture texNull;
	public Texture texDoubleTrouble;
	public Texture texReset;
	
	public object doneDT;
	public bool xfd;
	public bool ofd;
	public bool replayed;
	/// <summary>
	/// Reads the players' ability numbers from featureBox on PlayerAbility, their names from
	/// onPlayer1 and onPlayer2, and caches this cube's position for placing marks.
	/// </summary>
	public virtual void Start() {
		oFeature = GameObject.Find("PlayerAbility").GetComponent<featureBox>().oAbility;
		xFeature = GameObject.Find("PlayerAbility").GetComponent<featureBox>().xAbility;
		theTextMesh = GameObject.Find("turnText").GetComponent<TextMesh>();
		name1 = onPlayer1.player1Text;
		name2 = onPlayer2.player2Text;
		thisPosition = transform.position;
		doneDT = false;
		theNumber = 0;
	}
	
	public virtual void Update () {
			if(player=="x"){
			
			// The done flag is read every frame, so an ability fires on the first frame featureBox
			// sets it.
			xfd = GameObject.Find("PlayerAbility").GetComponent<featureBox>().xAbilityDone;
			
			switch (xFeature)
			{
			
			// Case 0 means no ability left; featureID goes back to 0 only once the done flag is
			// set.
			case 0:
				if(xfd)
					featureID = 0;
				GameObject.Find ("abilityTex").renderer.material.mainTexture = texNull;
				break;
			case 1:
				if(xfd)
				{
					// Setting xFeature to 0 first sends later frames to case 0, so this ability
					// does not run again from this component.
					xFeature=0;
					FeatureId4Imp();
				}
				GameObject.Find ("abilityTex").renderer.material.mainTexture = texDoubleTrouble;
				break;
			case 2:
				if(xfd)
				{
					xFeature=0;
					FeatureId3Imp();
				}
				GameObject.Find ("abilityTex").renderer.material.mainTexture = texReset;
				break;
			case 3:
				if(xfd)
				{
					xFeature=0;
					// "111" names the cube at position (1, 1, 1), the centre of the 0 to 2 grid.
					GameObject.Find("111").GetComponent<gameChangerScript>().ability=true;
				}
				GameObject.Find ("abilityTex").renderer.material.mainTexture = texGameChanger;
				break;
			case 4:
				if(xfd)
				{
					xFeature=0;
					FeatureId2Imp();
				}
				GameObject.Find ("abilityTex").renderer.material.mainTexture = texSwitcheroo;
				break;
			default:
				Debug.Log("something went wrong");
				break;
			}
		}
		
		else if(player=="o"){
			// Same cases as the X branch, driven by oFeature and oAbilityDone.
			ofd = GameObject.Find("PlayerAbility").GetComponent<featureBox>().oAbilityDone;
			switch (oFeature)
			{

			case 0:
				if(ofd)
					featureID = 0;
				GameObject.Find ("abilityTex").renderer.material.mainTexture = texNull;
				break;
			case 1:
				if(ofd)
				{
					oFeature=0;
					FeatureId4Imp();
				}
				GameObject.Find ("abilityTex").renderer.material.mainTexture = texDoubleTrouble;
				break;
			case 2:
				if(ofd)
				{
					oFeature=0;
					FeatureId3Imp();
				}
				GameObject.Find ("abilityTex").renderer.material.mainTexture = texReset;
				break;
			case 3:
				if(ofd)
				{
					oFeature=0;
					GameObject.Find("111").GetComponent<gameChangerScript>().ability=true;
				}
				GameObject.Find ("abilityTex").renderer.material.mainTexture = texGameChanger;
				break;
			case 4:
				if(ofd)
				{
					oFeature=0;
					FeatureId2Imp();
				}
				GameObject.Find ("abilityTex").renderer.material.mainTexture = texSwitcheroo;
				break;
			default:
				Debug.Log("something went wrong");
				break;
			}
		}
		
		// Any value other than -1 blanks the turn text; while it is -1 the name follows the player
		// field.
		winner = TicTacToe.winner;
		if(winner !=-1)
			theTextMesh.text = " ";
		else if(player == "x")
			theTextMesh.text = name2+"'s turn";
		else
			theTextMesh.text = name1+"'s turn";
	}
	
	
	/// <summary>
	/// Removes every spawned mark, redraws each cell with the opposite mark, then flips the stored
	/// values. The redraw reads before the flip, so a cell holding 1 (X) gets an O model and then
	/// stores 0; cells holding neither value stay empty.
	/// </summary>
	public virtual void FeatureId2Imp () {
		
		Debug.Log("switcheroo");
		featureID = 0;
		tempObject = FindObjectsOfType(typeof(GameObject)) as GameObject[];
		for(var i=0;i<tempObject.Length;i++){
			if(tempObject[i].name == "3dx(Clone)" || tempObject[i].name == "3do(Clone)"){
				Destroy(tempObject[i]);
			}
		}	
		arrayThere = GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray;
		arrayHere = GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray;
		for(var ki=0;ki<27;ki++){
			tempPos = GameObject.Find(cubeIdArray[ki]).transform.position;
			tempInt = int.Parse(cubeIdArray[ki]);
			// object.Equals compares the boxed entry by value, so only an int 1 matches and a
			// missing key gives false.
			if(object.Equals(arrayHere[tempInt], 1))
				GameObject.Find("Creator").GetComponent<createXO>().createO(GameObject.Find(cubeIdArray[ki]).transform.position);
			else if(object.Equals(arrayHere[tempInt], 0))
			GameObject.Find("Creator").GetComponent<createXO>().createX(GameObject.Find(cubeIdArray[ki]).transform.position);		
		}	
		for(var i2 = 0;i2<27;i2++){
			tempInt = int.Parse(cubeIdArray[i2]);
			if(object.Equals(arrayThere[tempInt], 1))
				GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = 0;
			else if(object.Equals(arrayThere[tempInt], 0))
			GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = 1;		
		}	
	}
	
	/// <summary>
	/// Example: a cube named "210" returns 210; a name that is not a number makes int.Parse throw.
	/// </summary>
	public virtual int getCubeValue () {
		return int.Parse(gameObject.name);
	}
	
	/// <summary>
	/// Does nothing on a cube already marked; otherwise plays that player's clip, spawns the mark,
	/// stores 1 for X or 0 for O, and flips player.
	/// </summary>
	public virtual void UsualTicTacToe () {
		int cubeValue = int.Parse(gameObject.name);
		if (done==false)
		{
			if (player == "x")
			{
				AudioSource.PlayClipAtPoint(myClip2, transform.position);
				GameObject.Find("Creator").GetComponent<createXO>().createX(thisPosition);
				GameObject.Find("TicTacToe").GetComponent<TicTacToe>().updateMatrix(cubeValue, 1);
				done = true;
				player = "o";
			}
			else
			{
				AudioSource.PlayClipAtPoint(myClip, transform.position);
				GameObject.Find("Creator").GetComponent<createXO>().createO(thisPosition);
				GameObject.Find("TicTacToe").GetComponent<TicTacToe>().updateMatrix(cubeValue, 0);
				done = true;
				player = "x";
			}
		}
	}
	
	public virtual void OnMouseDown() {
		// This is counted before the featureID check, so clicks that place nothing still grow the
		// prefill. It stops at 25, so the prefill's 13 O and 13 X stay on distinct cells.
		if(theNumber < 25)
			theNumber++;
		
		// A taken cell keeps the extra move for the next click.
		if(featureID == 1 && !done){
			doneDT = true;
			Debug.Log(doneDT);
			// A null player matches neither branch, so doneDT is set but no mark is placed.
			if(player == "x"){
				featureID = 0;
				UsualTicTacToe();
				// UsualTicTacToe already switched the turn to O; setting it back lets X move
				// again.
				player = "x";
				xFeature = 0;
			}
			else if(player == "o"){
				featureID = 0;
				UsualTicTacToe();
				player = "o";
				oFeature = 0;
			}
		}
		else if(featureID == 0){
			UsualTicTacToe();
			}
	}
	
	
	/// <summary>
	/// Splits the id into its decimal digits: "210" gives x 2, y 1, z 0. It writes through the
	/// tempInt and tempPos fields, which other methods also use.
	/// </summary>
	public virtual Vector3 ConvertToPosition (string id) {
		tempInt = int.Parse(id);
		tempPos.x = (tempInt/100)%10;
		tempPos.y = (tempInt/10)%10;
		tempPos.z = (tempInt%10);
		return tempPos;
	}
	
	
	/// <summary>
	/// Clears all marks and gives every cell a random int from 58 to 694, so none holds 0 or 1, the
	/// values the other methods treat as O and X, and reopens every cube for clicks.
	/// </summary>
	public virtual void FeatureId3Imp () {
		featureID = 0;
		tempObject = FindObjectsOfType(typeof(GameObject)) as GameObject[];
		for(var i=0;i<tempObject.Length;i++){
			if(tempObject[i].name == "3dx(Clone)" || tempObject[i].name == "3do(Clone)"){
				Destroy(tempObject[i]);
			}
		}	
		for(var ki=0;ki<27;ki++){
			tempInt = int.Parse(cubeIdArray[ki]);
			GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = Random.Range(58,695);
			GameObject.Find(cubeIdArray[ki]).GetComponent<OnClickBox>().done = false;
		}
	}

	public virtual void FeatureId4Imp () {
		featureID = 0;
		// Runs the same clearing and random fill as FeatureId3Imp, then marks a run of cells as
		// taken.
		tempObject = FindObjectsOfType(typeof(GameObject)) as GameObject[];
		for(var i=0;i<tempObject.Length;i++){
			if(tempObject[i].name == "3dx(Clone)" || tempObject[i].name == "3do(Clone)"){
				Destroy(tempObject[i]);
			}
		}	
		for(var k=0;k<27;k++){
			tempInt = int.Parse(cubeIdArray[k]);
			GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = Random.Range(58,695);
			GameObject.Find(cubeIdArray[k]).GetComponent<OnClickBox>().done = false;
		}
		// The first 27 entries name each cube index once and the last 7 repeat the first 7, so any
		// 27 consecutive entries are distinct whatever the start.
		int[] randomArray = new int[]{15, 7, 3, 5, 10, 22, 17, 20, 16, 23, 13, 24, 9, 12, 4, 1, 21, 11, 18, 25, 0, 2, 26, 6, 8, 14, 19,15, 7, 3, 5, 10, 22, 17};
		// Gives a start from 0 to 5, as the upper bound is excluded for ints.
		int randomStart = Random.Range(0,6);
		var f=randomStart;
		// This places theNumber/2 + 1 O marks, then as many X marks from where it stops. Example:
		// theNumber 4 and randomStart 2 give O at entries 2 to 4 and X at 5 to 7. The last index,
		// randomStart + 2*(theNumber/2) + 1, stays under 34 as theNumber stops at 25.
		for(;f <= randomStart+theNumber/2; f++)
		{
			
			tempInt = int.Parse(cubeIdArray[randomArray[f]]);
			GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = 0;
			GameObject.Find("Creator").GetComponent<createXO>().createO(GameObject.Find(cubeIdArray[randomArray[f]]).transform.position);
			GameObject.Find(cubeIdArray[randomArray[f]]).GetComponent<OnClickBox>().done = true;
			
		}
		// Starts at the entry after the last O, so X marks never reuse an O cell.
		for(var fi = f;fi <= f+theNumber/2; fi++){
			tempInt = int.Parse(cubeIdArray[randomArray[fi]]);
			GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = 1;
			GameObject.Find("Creator").GetComponent<createXO>().createX(GameObject.Find(cubeIdArray[randomArray[fi]]).transform.position);
			GameObject.Find(cubeIdArray[randomArray[fi]]).GetComponent<OnClickBox>().done = true;
		}
	}
	
	public virtual void Main () {
	}
}
