using UnityEngine;

/// <summary>
/// Spins by 1 degree per frame around y, so the speed follows the frame rate.
/// </summary>
public class rotateXO : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.Rotate(0,1,0);
		
	}
}
