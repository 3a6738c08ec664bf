using UnityEngine;

/// <summary>
/// Sets resume when clicked; the two public methods only write to the log.
/// </summary>
public class onResume : MonoBehaviour {
	/*This script is queued as soon as the user 
	finishes the level and when the player
	after a game over chooses the model to 
	resume. */
	public bool resume;
	
	void Start () {
	
	}
	
	void Update () {
		
	}
	void OnMouseDown () {
		resume = true;
	}
	
	/* No extra methods are called here */
	public void onPauseChange () {
		Debug.Log ("function onPauseChange");
	}
	public void onResumeChange () {
		Debug.Log ("function onResumeChange");
	}
}
