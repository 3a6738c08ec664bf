using UnityEngine;

/// <summary>
/// The GAME CHANGER ability on the centre cube "111": once set, the next click keeps the turn
/// (featureID 1 in OnMouseDown) on the board variant that this cube carries.
/// </summary>
public class gameChangerScript : MonoBehaviour {
	public bool ability;
	
	// After every cube's Update, so that none sets ability again once it is used.
	void LateUpdate () {
		if(ability)
		{
			ability = false;
			if(GetComponent<OnClickBox>() != null)
				OnClickBox.featureID = 1;
			if(GetComponent<OnClickBox1>() != null)
				OnClickBox1.featureID = 1;
			if(GetComponent<OnClickBox2>() != null)
				OnClickBox2.featureID = 1;
		}
	}
}
