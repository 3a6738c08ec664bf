using UnityEngine;

/// <summary>
/// Hint page 2: after this runs, only previous1 and next2 can be clicked.
/// </summary>
public class next1Hint : MonoBehaviour {

	public Texture secondTexture;
	public AudioClip hintSound;
	
	public Ray ray;
	public RaycastHit hit;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// Activate second texture
	void OnMouseDown () {
		// Each GameObject.Find returns null if nothing is named "Hint", "previous1", "previous2",
		// "next1" or "next2", which makes the line after it throw.
		AudioSource.PlayClipAtPoint(hintSound,transform.position);
		GameObject.Find("Hint").renderer.material.mainTexture = secondTexture;
		GameObject.Find("previous1").collider.enabled = true;
		GameObject.Find("previous2").collider.enabled = false;
		GameObject.Find("next2").collider.enabled = true;
		GameObject.Find("next1").collider.enabled = false;
	}	
}
