/*
 * Loads the scene at build index 7 when Escape is pressed.
 */
using UnityEngine;

[System.Serializable]
public class AndBack : MonoBehaviour {
	public virtual void Start () {
	}
	
	public virtual void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel(7);		
	}
	
	public virtual void Main () {
	}
}
