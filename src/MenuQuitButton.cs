/*
 * On click, calls ComeIn on onSet of the object named Menu Trans.
 */
using UnityEngine;

[System.Serializable]
public class MenuQuitButton : MonoBehaviour {
	public bool isQuit;
	public virtual void OnMouseDown () {
		GameObject.Find("Menu Trans").GetComponent<onSet>().ComeIn();
	}
	
	public virtual void Main () {
	}
}
