/*
 * Calls the empty getText method once per frame; nothing else happens.
 */
using UnityEngine;

[System.Serializable]
public class GetText : MonoBehaviour {
	public virtual void Start () {
	}
	
	public virtual void Update () {
		getText();
	}
	
	public virtual void getText () {
	}
	
	public virtual void Main () {
	}
}
