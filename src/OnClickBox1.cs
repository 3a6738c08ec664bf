/*
 * Drives one cell of a 3×3×3 tic-tac-toe board. Each cube carries this component and is named by a
 * three-digit id, whose parsed value is its key in TicTacToe.cubeArray. A click places an X or O
 * through createXO, stores 1 or 0 under that key, and passes the turn through the static player
 * string that all cubes share. Each frame, Update shows the current side's ability icon; once
 * featureBox1 reports that ability as used, Update runs its effect: wiping the board, wiping it
 * and refilling random cells, swapping every X and O, or setting gameChangerScript.ability on cube
 * "111". The board effects destroy the mark objects and redraw them from cubeArray.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class OnClickBox1 : MonoBehaviour {
    /// <summary>
    /// Captured from transform.position in Start; a normal click creates its mark at this point.
    /// </summary>
    public Vector3 thisPosition;
    /// <summary>
    /// Side to move next, "x" or "o", shared by every cube and flipped after each move. While it
    /// holds neither value, Update skips the ability handling.
    /// </summary>
    [NonSerialized]
    public static string player;
    public Vector3 thisCube;
    /// <summary>
    /// True once this cell holds a mark, and UsualTicTacToe ignores the cube while it is set.
    /// FeatureId3Imp and FeatureId4Imp clear it on all cubes, and FeatureId4Imp sets it again on
    /// the cells it fills.
    /// </summary>
    public bool done;
    public AudioClip myClip;
    public AudioClip myClip2;
    public string name1;
    public string name2;
    public TextMesh theTextMesh;
    public int winner;
    private bool isPaused;
    /// <summary>
    /// Shared by all cubes. OnMouseDown reads it to pick how a click is handled. The three
    /// FeatureId methods and a used code-0 ability set it back to 0.
    /// </summary>
    [NonSerialized]
    public static int featureID;
    public int tempInt;
    public string tempId;
    public Vector3 tempPos;
    public GameObject[] tempObject;
    public int timer;
    public bool isDone;
    /// <summary>
    /// The 27 cell ids, three digits from 0 to 2 each. Every id is both a GameObject name and, once
    /// parsed, a cubeArray key: "012" parses to 12, "222" to 222.
    /// </summary>
    public string[] cubeIdArray = new string[] { "000", "100", "200", "001", "101", "201", "002", "102", "202", "010", "110", "210", "011", "111", "211", "012", "112", "212", "020", "120", "220", "021", "121", "221", "022", "122", "222" };
    /// <summary>
    /// FeatureId2Imp points both tables at TicTacToe.cubeArray; the swap reads cell values through
    /// arrayThere.
    /// </summary>
    [NonSerialized]
    public static Hashtable arrayHere = new Hashtable();
    [NonSerialized]
    public static Hashtable arrayThere = new Hashtable();
    /// <summary>
    /// Click count shared by all cubes and capped at 25; FeatureId4Imp fills theNumber/2 + 1 cells
    /// per side from it.
    /// </summary>
    [NonSerialized]
    public static int theNumber;
    public int[] randomArray;
    public int thisNumber;
    /// <summary>
    /// Ability codes are copied from featureBox1 in Start and handled as 0 to 4 in Update. Each
    /// cube holds its own copy, so setting one to 0 after use changes only this cube's value.
    /// </summary>
    public int oFeature;
    public int xFeature;
    /// <summary>
    /// Shared guard for FeatureId2Imp: the swap runs only while this is false, and every click sets
    /// it back to false.
    /// </summary>
    [NonSerialized]
    public static bool updated;
    public Texture texGameChanger;
    public Texture texSwitcheroo;
    public Texture texNull;
    public Texture texDoubleTrouble;
    public Texture texReset;
    public object doneDT;
    public bool xfd;
    public bool ofd;
    public bool replayed;
    public virtual void Start() {
        oFeature = GameObject.Find("PlayerAbility").GetComponent<featureBox1>().oAbility;
        xFeature = GameObject.Find("PlayerAbility").GetComponent<featureBox1>().xAbility;
        theTextMesh = GameObject.Find("turnText").GetComponent<TextMesh>();
        name1 = onPlayer1.player1Text;
        name2 = onPlayer2.player2Text;
        thisPosition = transform.position;
        doneDT = false;
        // theNumber and updated are static, so each cube's Start resets the shared click count and
        // the swap guard.
        theNumber = 0;
        OnClickBox1.updated = false;
    }
    public virtual void Update() {
        // Only the side to move has its ability shown and checked. The X and O branches differ
        // only in the fields they use.
        if (player == "x") {
            // Polled every frame, so an ability fires on the first frame after featureBox1 marks
            // it used.
            xfd = GameObject.Find("PlayerAbility").GetComponent<featureBox1>().xAbilityDone;
            switch (xFeature) {
                case 0:
                // Code 0 runs no effect; a used flag only returns featureID to 0.
                if (xfd) {
                    featureID = 0;
                }
                GameObject.Find("abilityTex").renderer.material.mainTexture = texNull;
                break;
                case 1:
                if (xfd) {
                    // Clearing the code first keeps the effect from firing again on later frames
                    // while xAbilityDone stays true.
                    xFeature = 0;
                    FeatureId4Imp();
                }
                GameObject.Find("abilityTex").renderer.material.mainTexture = texDoubleTrouble;
                break;
                case 2:
                if (xfd) {
                    xFeature = 0;
                    FeatureId3Imp();
                }
                GameObject.Find("abilityTex").renderer.material.mainTexture = texReset;
                break;
                case 3:
                if (xfd) {
                    xFeature = 0;
                    // This effect is handed to the gameChangerScript on cube "111"; nothing on the
                    // board changes here.
                    GameObject.Find("111").GetComponent<gameChangerScript>().ability = true;
                }
                GameObject.Find("abilityTex").renderer.material.mainTexture = texGameChanger;
                break;
                case 4:
                if (xfd) {
                    xFeature = 0;
                    FeatureId2Imp();
                }
                GameObject.Find("abilityTex").renderer.material.mainTexture = texSwitcheroo;
                break;
                default:
                Debug.Log("something went wrong");
                break;
            }
        }
        else {
            if (player == "o") {
                ofd = GameObject.Find("PlayerAbility").GetComponent<featureBox1>().oAbilityDone;
                switch (oFeature) {
                    case 0:
                    if (ofd) {
                        featureID = 0;
                    }
                    GameObject.Find("abilityTex").renderer.material.mainTexture = texNull;
                    break;
                    case 1:
                    if (ofd) {
                        oFeature = 0;
                        FeatureId4Imp();
                    }
                    GameObject.Find("abilityTex").renderer.material.mainTexture = texDoubleTrouble;
                    break;
                    case 2:
                    if (ofd) {
                        oFeature = 0;
                        FeatureId3Imp();
                    }
                    GameObject.Find("abilityTex").renderer.material.mainTexture = texReset;
                    break;
                    case 3:
                    if (ofd) {
                        oFeature = 0;
                        GameObject.Find("111").GetComponent<gameChangerScript>().ability = true;
                    }
                    GameObject.Find("abilityTex").renderer.material.mainTexture = texGameChanger;
                    break;
                    case 4:
                    if (ofd) {
                        oFeature = 0;
                        FeatureId2Imp();
                    }
                    GameObject.Find("abilityTex").renderer.material.mainTexture = texSwitcheroo;
                    break;
                    default:
                    Debug.Log("something went wrong");
                    break;
                }
            }
        }
        // Any winner value other than -1 blanks the turn text; otherwise the text names a player
        // from the current player value.
        winner = TicTacToe.winner;
        if (winner != -1) {
            theTextMesh.text = " ";
        }
        else {
            // When player is "x", the text shows name2; otherwise it shows name1, which also
            // covers a null player before the first move.
            if (player == "x") {
                theTextMesh.text = name2 + "'s turn";
            }
            else {
                theTextMesh.text = name1 + "'s turn";
            }
        }
    }
    /// <summary>
    /// Swaps every X (1) for O (0) and back, then redraws all marks. The swap is guarded by the
    /// shared "updated" flag, so it happens once until a cube is clicked. The redraw still runs on
    /// every call.
    /// </summary>
    public virtual void FeatureId2Imp() {
        Debug.Log(OnClickBox1.updated);
        Debug.Log("switcheroo");
        featureID = 0;
        // The object list is taken before any mark is redrawn, and Destroy takes effect at the end
        // of the frame, so the marks created below are not in this list.
        tempObject = (GameObject[])FindObjectsOfType(typeof(GameObject));
        Int32 number = 0;
        while (number < tempObject.Length) {
            if (tempObject[number].name == "3dx(Clone)" || tempObject[number].name == "3do(Clone)") {
                Destroy(tempObject[number]);
            }
            number++;
        }
        if (!OnClickBox1.updated) {
            OnClickBox1.updated = true;
            // The swap reads each value from arrayThere and writes the opposite value into
            // cubeArray under the same key.
            OnClickBox1.arrayThere = GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray;
            arrayHere = GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray;
            for (Int32 i = 0; i < 27; ++i) {
                // Parsing drops leading zeros: "001" becomes key 1.
                tempInt = (int)float.Parse(cubeIdArray[i]);
                // The table holds boxed objects, so the value is compared with 1 by value, not by
                // reference. Cells holding anything but 0 or 1 stay unchanged and get no mark in
                // the redraw.
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arrayThere[tempInt], 1)) {
                    Debug.Log(arrayThere[tempInt] + " and " + GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt]);
                    GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = 0;
                    Debug.Log(arrayThere[tempInt] + " to " + GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt]);
                    // Skipping the next check matters when arrayThere reads the table just
                    // written: a cell turned from 1 into 0 would otherwise match the O test and
                    // turn back to 1.
                    continue;
                }
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arrayThere[tempInt], 0)) {
                    Debug.Log(arrayThere[tempInt] + " and " + GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt]);
                    GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = 1;
                    Debug.Log(arrayThere[tempInt] + " to " + GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt]);
                }
            }
        }
        // Redraw: a 1 gets an X and a 0 gets an O at the cube's position; any other value gets no
        // mark.
        for (Int32 i = 0; i < 27; ++i) {
            tempPos = GameObject.Find(cubeIdArray[i]).transform.position;
            tempInt = (int)float.Parse(cubeIdArray[i]);
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt], 1)) {
                GameObject.Find("Creator").GetComponent<createXO>().createX(GameObject.Find(cubeIdArray[i]).transform.position);
                continue;
            }
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt], 0)) {
                GameObject.Find("Creator").GetComponent<createXO>().createO(GameObject.Find(cubeIdArray[i]).transform.position);
            }
        }
    }
    public virtual void UsualTicTacToe() {
        // Example: a cube named "102" records its move under key 102.
        int cubeValue = (int)float.Parse(this.gameObject.name);
        if (!done) {
            // Any player value other than "x", null included, is played as O.
            if (player == "x") {
                AudioSource.PlayClipAtPoint(myClip2, transform.position);
                GameObject.Find("Creator").GetComponent<createXO>().createX(thisPosition);
                // X is stored as 1 and O as 0, the same values the swap and the redraw test for.
                GameObject.Find("TicTacToe").GetComponent<TicTacToe>().updateMatrix(cubeValue, 1);
                done = true;
                // OnMouseDown's extra-move state undoes this handover.
                player = "o";
            }
            else {
                AudioSource.PlayClipAtPoint(myClip, transform.position);
                GameObject.Find("Creator").GetComponent<createXO>().createO(thisPosition);
                GameObject.Find("TicTacToe").GetComponent<TicTacToe>().updateMatrix(cubeValue, 0);
                done = true;
                player = "x";
            }
        }
    }
    /// <summary>
    /// theNumber counts every click, including clicks on cubes that are already taken, up to 25.
    /// Later it sets how many cells the double-trouble ability fills. A click also lets the next
    /// switcheroo swap again.
    /// </summary>
    public virtual void OnMouseDown() {
        if (theNumber < 25) {
            theNumber++;
        }
        OnClickBox1.updated = false;
        // Ability 1 state: the move is made, then "player" is set back, so the same side moves
        // again. A taken cube keeps that state. featureID values other than 0 or 1 ignore clicks.
        if (OnClickBox1.featureID == 1 && !done) {
            doneDT = true;
            Debug.Log(doneDT);
            if (player == "x") {
                featureID = 0;
                UsualTicTacToe();
                // UsualTicTacToe has just switched player to "o"; writing "x" back keeps the turn
                // with X.
                player = "x";
                xFeature = 0;
            }
            else {
                if (player == "o") {
                    featureID = 0;
                    UsualTicTacToe();
                    player = "o";
                    oFeature = 0;
                }
            }
        }
        else {
            // Normal mode; UsualTicTacToe itself ignores the click if this cube is already taken.
            if (OnClickBox1.featureID == 0) {
                UsualTicTacToe();
            }
        }
    }
    public virtual int getCubeValue() {
        // Example: a cube named "021" returns 21.
        return (int)float.Parse(this.gameObject.name);
    }
    /// <summary>
    /// Example: "123" gives x = 1, y = 2, z = 3.
    /// </summary>
    public virtual Vector3 ConvertToPosition(string id) {
        // tempInt and tempPos are fields used as scratch, so each call overwrites them; the
        // returned Vector3 is a copy. Example: "012" parses to 12, which gives x = 0, y = 1, z =
        // 2.
        tempInt = (int)float.Parse(id);
        tempPos.x = (tempInt / 100) % 10;
        tempPos.y = (tempInt / 10) % 10;
        tempPos.z = tempInt % 10;
        return tempPos;
    }
    public virtual void FeatureId3Imp() {
        // Resetting featureID first returns clicks to normal mode on the rebuilt board.
        featureID = 0;
        // Same mark removal as in FeatureId2Imp; no marks are drawn again here.
        tempObject = (GameObject[])FindObjectsOfType(typeof(GameObject));
        Int32 number = 0;
        while (number < tempObject.Length) {
            if (tempObject[number].name == "3dx(Clone)" || tempObject[number].name == "3do(Clone)") {
                Destroy(tempObject[number]);
            }
            number++;
        }
        for (Int32 i = 0; i < 27; ++i) {
            tempInt = (int)float.Parse(cubeIdArray[i]);
            // The integer Range excludes its max, so each cell gets 58 to 694. That is never 0 or
            // 1, so no check in this class reads the cell as an X or O.
            GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = UnityEngine.Random.Range(58, 695);
            // Every cube becomes clickable again.
            GameObject.Find(cubeIdArray[i]).GetComponent<OnClickBox1>().done = false;
        }
    }
    public virtual void FeatureId4Imp() {
        featureID = 0;
        tempObject = (GameObject[])FindObjectsOfType(typeof(GameObject));
        Int32 number = 0;
        while (number < tempObject.Length) {
            if (tempObject[number].name == "3dx(Clone)" || tempObject[number].name == "3do(Clone)") {
                Destroy(tempObject[number]);
            }
            number++;
        }
        // Starts from the same wiped board that FeatureId3Imp leaves before any marks are placed.
        for (Int32 k = 0; k < 27; ++k) {
            tempInt = (int)float.Parse(cubeIdArray[k]);
            GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = UnityEngine.Random.Range(58, 695);
            GameObject.Find(cubeIdArray[k]).GetComponent<OnClickBox1>().done = false;
        }
        // This local hides the randomArray field, which keeps its value; each entry is used as an
        // index into cubeIdArray.
        int[] randomArray = new int[] { 15, 7, 3, 5, 10, 22, 17, 20, 16, 23, 13, 24, 9, 12, 4, 1, 21, 11, 18, 25, 0, 2, 26, 6, 8, 14, 19, 15, 7, 3, 5, 10, 22, 17 };
        // The integer Range excludes 6, so the run starts at an index from 0 to 5.
        var randomStart = UnityEngine.Random.Range(0, 6);
        int i;
        // Example: theNumber = 4 and randomStart = 2. O goes to indexes 2 to 4, then i = 5, and X
        // goes to indexes 5 to 7. The last index is randomStart + 2*(theNumber/2) + 1. As theNumber
        // stops at 25, it stays inside the 34 entries and the cells stay distinct.
        for (i = randomStart; i <= randomStart + theNumber / 2; i++) {
            tempInt = (int)float.Parse(cubeIdArray[randomArray[i]]);
            GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = 0;
            // A fresh mark object is created for each O placed, since the old ones were destroyed
            // above.
            GameObject.Find("Creator").GetComponent<createXO>().createO(GameObject.Find(cubeIdArray[randomArray[i]]).transform.position);
            // Filled cells are flagged done, so clicks on them are ignored.
            GameObject.Find(cubeIdArray[randomArray[i]]).GetComponent<OnClickBox1>().done = true;
        }
        // Begins where the O loop stopped, so X takes the next theNumber/2 + 1 entries of the same
        // run.
        for (Int32 j = i; j <= i + theNumber / 2; ++j) {
            tempInt = (int)float.Parse(cubeIdArray[randomArray[j]]);
            GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = 1;
            GameObject.Find("Creator").GetComponent<createXO>().createX(GameObject.Find(cubeIdArray[randomArray[j]]).transform.position);
            GameObject.Find(cubeIdArray[randomArray[j]]).GetComponent<OnClickBox1>().done = true;
        }
    }
}
