/*
 * Loads the scene at build index 1 when Escape is pressed.
 */
using UnityEngine;

[System.Serializable]
public class AndBack1 : MonoBehaviour {
	public virtual void Start () {
	}
	
	public virtual void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel(1);		
	}
	
	public virtual void Main () {
	}
}
