/*
 * Counts frames and, on click, calls ComeIn on the onSet component of the object named Menu Trans.
 */
using UnityEngine;

[System.Serializable]
public class MenuButtonTimer : MonoBehaviour {
	public int timer;
	public bool clicked;
	public virtual void start () {
		timer = 0;
		clicked = false;
	}
	
	public virtual void Update () {
		timer = timer + 1;
	}
	
	
	public virtual void OnMouseDown () {
		clicked = true;
		GameObject.Find("Menu Trans").GetComponent<onSet>().ComeIn();
		// GetOut runs only when the click comes while timer is exactly 10.
		if(timer == 10)
			GameObject.Find("Menu Trans").GetComponent<onSet>().GetOut();
	}
	
	public virtual void Main () {
	}
}
