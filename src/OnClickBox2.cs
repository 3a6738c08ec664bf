/*
 * Runs one cell of a 3×3×3 tic-tac-toe board, with ability settings read from featureBox2. Each
 * cube is named by a three-digit id; parsed, that id is the cell's key in TicTacToe.cubeArray. A
 * click spawns an X or O via createXO, writes 1 or 0 under the key through updateMatrix, and flips
 * the static player string that every OnClickBox2 shares. Every frame, Update shows the moving
 * side's ability texture; once featureBox2 flags that ability as used, Update fires its effect: a
 * board wipe, a wipe followed by a random paired fill, an X/O swap, or the gameChangerScript on
 * cube "111". Board effects destroy the existing marks and rebuild them from cubeArray.
 */
using System.Collections;
using UnityEngine;
[System.Serializable]
public class OnClickBox2 : MonoBehaviour {
    /// <summary>
    /// Set from transform.position in Start and used as the spot for marks placed by a normal
    /// click.
    /// </summary>
    public Vector3 thisPosition;
    /// <summary>
    /// Next side to move, "x" or "o", common to every cube. Update does no ability work while it
    /// holds neither value.
    /// </summary>
    [System.NonSerialized]
    public static string player;
    public Vector3 thisCube;
    /// <summary>
    /// Set once this cell has a mark, which makes UsualTicTacToe skip it. The wipe effects clear it
    /// on all 27 cubes, and FeatureId4Imp sets it again on the cells it fills.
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
    /// Common to all cubes and read by OnMouseDown. Each FeatureId method and a used code-0 ability
    /// set it back to 0.
    /// </summary>
    [System.NonSerialized]
    public static int featureID;
    public int tempInt;
    public string tempId;
    public Vector3 tempPos;
    public GameObject[] tempObject;
    public int timer;
    public bool isDone;
    /// <summary>
    /// The 27 cell ids, three digits from 0 to 2 each. An id names a GameObject and, parsed, gives
    /// its cubeArray key: "010" parses to 10, "211" to 211.
    /// </summary>
    public string[] cubeIdArray = new string[] { "000", "100", "200", "001", "101", "201", "002", "102", "202", "010", "110", "210", "011", "111", "211", "012", "112", "212", "020", "120", "220", "021", "121", "221", "022", "122", "222" };
    /// <summary>
    /// Both tables are pointed at TicTacToe.cubeArray by FeatureId2Imp, which reads cell values
    /// through arrayThere during the swap.
    /// </summary>
    [System.NonSerialized]
    public static Hashtable arrayHere = new Hashtable();
    [System.NonSerialized]
    public static Hashtable arrayThere = new Hashtable();
    /// <summary>
    /// Click total shared by all cubes, capped at 25; FeatureId4Imp places theNumber/2 + 1 marks
    /// for each side from it.
    /// </summary>
    [System.NonSerialized]
    public static int theNumber;
    public int[] randomArray;
    public int thisNumber;
    /// <summary>
    /// Ability codes copied from featureBox2 in Start and handled as 0 to 4 in Update. Each cube
    /// keeps its own copy, so zeroing one after use affects this cube alone.
    /// </summary>
    public int oFeature;
    public int xFeature;
    /// <summary>
    /// Shared guard for FeatureId2Imp: the swap runs only while this is false, and each click
    /// resets it to false.
    /// </summary>
    [System.NonSerialized]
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
    public virtual void  Start () {
        oFeature = GameObject.Find("PlayerAbility").GetComponent<featureBox2>().oAbility;
        xFeature = GameObject.Find("PlayerAbility").GetComponent<featureBox2>().xAbility;
        theTextMesh = GameObject.Find("turnText").GetComponent<TextMesh>();
        name1 = onPlayer1.player1Text;
        name2 = onPlayer2.player2Text;
        thisPosition = transform.position;
        doneDT = false;
        // Being static, theNumber and updated are reset by the Start of every cube, not once per
        // board.
        theNumber = 0;
        OnClickBox2.updated = false;
    }
    public virtual void  Update () {
        // Only the side whose turn it is gets its ability shown and checked. Both branches do the
        // same thing with their own fields.
        if (player == "x") {
            // Read on every frame, so a used ability fires on the next Update after featureBox2
            // sets the flag.
            xfd = GameObject.Find("PlayerAbility").GetComponent<featureBox2>().xAbilityDone;
            switch (xFeature) {
                case 0:
                // No effect runs for code 0; a used flag only puts featureID back to 0.
                if (xfd) {
                    featureID = 0;
                }
                GameObject.Find("abilityTex").renderer.material.mainTexture = texNull;
                break;
                case 1:
                if (xfd) {
                    // Zeroing the code before the call means the effect fires only once, even
                    // though xAbilityDone is read again each frame.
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
                    // Only gameChangerScript.ability on cube "111" is set here; the board is left
                    // alone.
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
        else if (player == "o") {
            ofd = GameObject.Find("PlayerAbility").GetComponent<featureBox2>().oAbilityDone;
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
        // A winner value other than -1 blanks the turn text; -1 lets the text name a player based
        // on player.
        winner = TicTacToe.winner;
        if (winner != -1) {
            theTextMesh.text = " ";
        }
        else if (player == "x") {
            theTextMesh.text = name2 + "'s turn";
        }
        else {
            theTextMesh.text = name1 + "'s turn";
        }
    }
    /// <summary>
    /// Swaps X (1) and O (0) in every cell once until a cube is clicked, because the shared
    /// "updated" flag guards it. Marks are always destroyed and redrawn from cubeArray.
    /// </summary>
    public virtual void FeatureId2Imp () {
        Debug.Log(OnClickBox2.updated);
        Debug.Log("switcheroo");
        featureID = 0;
        // The object list is gathered before any mark is redrawn, and Destroy only takes effect at
        // frame end, so the marks created below are not in the list.
        tempObject = (GameObject[])FindObjectsOfType(typeof(GameObject));
        {
            var number = 0;
            while (number < tempObject.Length) {
                if (tempObject[number].name == "3dx(Clone)" || tempObject[number].name == "3do(Clone)") {
                    Destroy(tempObject[number]);
                }
                number++;
            }
        }
        if (!OnClickBox2.updated) {
            OnClickBox2.updated = true;
            // The loop below reads each old value from arrayThere and writes its opposite into
            // cubeArray under the same key.
            OnClickBox2.arrayThere = GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray;
            arrayHere = GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray;
            {
                var i = 0;
                while (i < 27) {
                    // Leading zeros vanish in parsing: "020" becomes key 20.
                    tempInt = (int)float.Parse(cubeIdArray[i]);
                    // The table holds boxed objects, so the test compares values rather than
                    // references. The else-if matters when arrayThere reads the table just
                    // written: a cell changed from 1 to 0 would otherwise also match the O test
                    // and revert to 1. Values other than 0 or 1 are left alone.
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arrayThere[tempInt], 1)) {
                        Debug.Log(arrayThere[tempInt] + " and " + GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt]);
                        GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = 0;
                        Debug.Log(arrayThere[tempInt] + " to " + GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt]);
                    }
                    else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arrayThere[tempInt], 0)) {
                        Debug.Log(arrayThere[tempInt] + " and " + GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt]);
                        GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = 1;
                        Debug.Log(arrayThere[tempInt] + " to " + GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt]);
                    }
                    i++;
                }
            }
        }
        {
            // Rebuild: an X where the cell holds 1, an O where it holds 0, and nothing for any
            // other value.
            var i = 0;
            while (i < 27) {
                tempPos = GameObject.Find(cubeIdArray[i]).transform.position;
                tempInt = (int)float.Parse(cubeIdArray[i]);
                if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt], 1)) {
                    GameObject.Find("Creator").GetComponent<createXO>().createX(GameObject.Find(cubeIdArray[i]).transform.position);
                }
                else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt], 0)) {
                    GameObject.Find("Creator").GetComponent<createXO>().createO(GameObject.Find(cubeIdArray[i]).transform.position);
                }
                i++;
            }
        }
    }
    public virtual void UsualTicTacToe () {
        // Example: a cube named "220" records its move under key 220.
        var cubeValue = (int)float.Parse(this.gameObject.name);
        if (!done) {
            // Any player value other than "x", null included, makes this an O move.
            if (player == "x") {
                AudioSource.PlayClipAtPoint(myClip2, transform.position);
                GameObject.Find("Creator").GetComponent<createXO>().createX(thisPosition);
                // X is written as 1 and O as 0, matching what the swap and the redraw test for.
                GameObject.Find("TicTacToe").GetComponent<TicTacToe>().updateMatrix(cubeValue, 1);
                done = true;
                // OnMouseDown reverses this handover in the extra-move state.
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
    /// theNumber goes up, to 25 at most, even when the cube is already taken or the click is
    /// ignored. A click also lets the next switcheroo swap again.
    /// </summary>
    public virtual void OnMouseDown () {
        if (theNumber < 25) {
            theNumber++;
        }
        OnClickBox2.updated = false;
        // Ability 1 state: the move goes through, then "player" is set back, so the same side
        // plays again. A taken cube keeps that state. Any featureID other than 0 or 1 ignores the
        // click.
        if (OnClickBox2.featureID == 1 && !done) {
            doneDT = true;
            Debug.Log(doneDT);
            if (player == "x") {
                featureID = 0;
                UsualTicTacToe();
                // UsualTicTacToe has just set player to "o"; restoring "x" gives X the next move
                // too.
                player = "x";
                xFeature = 0;
            }
            else if (player == "o") {
                featureID = 0;
                UsualTicTacToe();
                player = "o";
                oFeature = 0;
            }
        }
        else if (OnClickBox2.featureID == 0) {
            // Normal mode; UsualTicTacToe itself does nothing if this cube is already marked.
            UsualTicTacToe();
        }
    }
    public virtual int getCubeValue () {
        // Example: a cube named "102" returns 102.
        return (int)float.Parse(this.gameObject.name);
    }
    /// <summary>
    /// Example: "123" gives x = 1, y = 2, z = 3.
    /// </summary>
    public virtual Vector3 ConvertToPosition (string id) {
        // tempInt and tempPos are scratch fields overwritten by every call; the returned Vector3
        // is a copy. Example: "201" parses to 201, so x = 2, y = 0, z = 1.
        tempInt = (int)float.Parse(id);
        tempPos.x = (tempInt / 100) % 10;
        tempPos.y = (tempInt / 10) % 10;
        tempPos.z = tempInt % 10;
        return tempPos;
    }
    public virtual void FeatureId3Imp () {
        // Clearing featureID first puts clicks back into normal mode for the reset board.
        featureID = 0;
        // Same mark removal as in FeatureId2Imp; no marks are drawn again here.
        tempObject = (GameObject[])FindObjectsOfType(typeof(GameObject));
        {
            var number = 0;
            while (number < tempObject.Length) {
                if (tempObject[number].name == "3dx(Clone)" || tempObject[number].name == "3do(Clone)") {
                    Destroy(tempObject[number]);
                }
                number++;
            }
        }
        {
            var i = 0;
            while (i < 27) {
                tempInt = (int)float.Parse(cubeIdArray[i]);
                // The integer Range excludes its max, so each cell holds 58 to 694. That is never
                // 0 or 1, so no check in this class sees an X or O there.
                GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = UnityEngine.Random.Range(58, 695);
                // All cubes become clickable again.
                GameObject.Find(cubeIdArray[i]).GetComponent<OnClickBox2>().done = false;
                i++;
            }
        }
    }
    public virtual void FeatureId4Imp () {
        featureID = 0;
        // Starts from the same wiped board that FeatureId3Imp produces before any marks are added.
        tempObject = (GameObject[])FindObjectsOfType(typeof(GameObject));
        {
            var number = 0;
            while (number < tempObject.Length) {
                if (tempObject[number].name == "3dx(Clone)" || tempObject[number].name == "3do(Clone)") {
                    Destroy(tempObject[number]);
                }
                number++;
            }
        }
        {
            var i = 0;
            while (i < 27) {
                tempInt = (int)float.Parse(cubeIdArray[i]);
                GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = UnityEngine.Random.Range(58, 695);
                GameObject.Find(cubeIdArray[i]).GetComponent<OnClickBox2>().done = false;
                i++;
            }
        }
        // This local hides the randomArray field, which keeps its value; its entries are indexes
        // into cubeIdArray.
        int[] randomArray = new int[] { 15, 7, 3, 5, 10, 22, 17, 20, 16, 23, 13, 24, 9, 12, 4, 1, 21, 11, 18, 25, 0, 2, 26, 6, 8, 14, 19, 15, 7, 3, 5, 10, 22, 17 };
        // The integer Range excludes 6, so the run starts at an index from 0 to 5.
        var randomStart = UnityEngine.Random.Range(0, 6);
        {
            var i = randomStart;
            // Example: theNumber = 6 and randomStart = 1. O fills indexes 1 to 4, then i = 5, and
            // X fills indexes 5 to 8. The highest index is randomStart + 2*(theNumber/2) + 1,
            // which stays at 33 or below as theNumber stops at 25.
            while (i <= randomStart + theNumber / 2) {
                tempInt = (int)float.Parse(cubeIdArray[randomArray[i]]);
                GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = 0;
                // A new O object is spawned for each filled cell, since all earlier marks were
                // destroyed.
                GameObject.Find("Creator").GetComponent<createXO>().createO(GameObject.Find(cubeIdArray[randomArray[i]]).transform.position);
                // Marking the cube done makes later clicks on it do nothing.
                GameObject.Find(cubeIdArray[randomArray[i]]).GetComponent<OnClickBox2>().done = true;
                i++;
            }
            // j starts where the O loop ended, so X takes the next theNumber/2 + 1 entries of the
            // same run.
            var j = i;
            while (j <= i + theNumber / 2) {
                tempInt = (int)float.Parse(cubeIdArray[randomArray[j]]);
                GameObject.Find("TicTacToe").GetComponent<TicTacToe>().cubeArray[tempInt] = 1;
                GameObject.Find("Creator").GetComponent<createXO>().createX(GameObject.Find(cubeIdArray[randomArray[j]]).transform.position);
                GameObject.Find(cubeIdArray[randomArray[j]]).GetComponent<OnClickBox2>().done = true;
                j++;
            }
        }
    }
}
