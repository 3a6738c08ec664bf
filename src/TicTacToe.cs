using UnityEngine;
using System.Collections;

/// <summary>
/// The board's matrix on the object "TicTacToe". cubeArray is keyed by the cube's name "xyz" parsed,
/// and holds 1 for X and 0 for O; any other value is an empty cell.
/// </summary>
public class TicTacToe : MonoBehaviour {
	// -1 while nobody has won, 0 when player 1 (O) won, 1 when player 2 (X) won.
	public static int winner = -1;
	public Hashtable cubeArray = new Hashtable();
	
	void Start () {
		winner = -1;
	}
	
	// Stores the mark. Three of value along any of the 49 lines wins: the main camera moves to the
	// winner view and the winner level loads.
	public void updateMatrix (int key, int value) {
		cubeArray[key] = value;
		// Every cell and every step of -1, 0 or 1 along each axis, so each line is found from both ends.
		for(int cell = 0; cell < 27; cell++)
			for(int step = 0; step < 27; step++)
			{
				int x = cell/9, y = cell/3%3, z = cell%3, dx = step/9-1, dy = step/3%3-1, dz = step%3-1;
				if(step != 13 && holds(x, y, z, value) && holds(x+dx, y+dy, z+dz, value) && holds(x+2*dx, y+2*dy, z+2*dz, value))
				{
					winner = value;
					Camera.main.GetComponent<moveCamera>().move();
					GetComponent<whichWinner>().LoadWinnerScene(winner);
					return;
				}
			}
	}
	
	bool holds (int x, int y, int z, int value) {
		return x >= 0 && x < 3 && y >= 0 && y < 3 && z >= 0 && z < 3 && object.Equals(cubeArray[x*100 + y*10 + z], value);
	}
}
