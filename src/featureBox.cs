using UnityEngine;

/// <summary>
/// Each player's ability on "PlayerAbility": 0 NULL, 1 DOUBLE TROUBLE, 2 RESET, 3 GAME CHANGER,
/// 4 SWITCHEROO. A click uses the ability of the side to move on OnClickBox's board.
/// </summary>
public class featureBox : MonoBehaviour {
	public int oAbility;
	public int xAbility;
	public bool oAbilityDone;
	public bool xAbilityDone;
	
	// Drawn here so that the cubes' Start finds them set.
	void Awake () {
		oAbility = Random.Range(0,5);
		xAbility = Random.Range(0,5);
	}
	
	void OnMouseDown () {
		if(player() == "x")
			xAbilityDone = true;
		else
			oAbilityDone = true;
	}
	
	// Every cube has read the flags in this frame's Update; one that stayed set would cancel the game
	// changer's double turn.
	void LateUpdate () {
		oAbilityDone = false;
		xAbilityDone = false;
	}
	
	protected virtual string player () {
		return OnClickBox.player;
	}
}
