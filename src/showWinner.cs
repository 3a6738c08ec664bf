/*
 * On Start, writes "<name> wins" into this object's text mesh from TicTacToe.winner: 0 shows
 * player 1's name, 1 shows player 2's, and any other value leaves the text as is.
 */
using UnityEngine;

public class showWinner : MonoBehaviour {

	public string name1;
	public string name2;
	public int winner;
	
	public TextMesh tempTextMesh;
	
	// Use this for initialization
	void Start () {
		name1 = onPlayer1.player1Text;
		name2 = onPlayer2.player2Text;
		winner = TicTacToe.winner;
		tempTextMesh = (TextMesh) this.gameObject.GetComponent(typeof(TextMesh));
		if(winner == 0)
			tempTextMesh.text = name1 + " wins";
		if(winner == 1)
			tempTextMesh.text = name2 + " wins";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
