using UnityEngine;

/// <summary>
/// Hint page 1: only next1 stays clickable.
/// </summary>
public class previous1Hint : MonoBehaviour {

	public Texture firstTexture;
	public AudioClip hintSound;
	
	public Ray ray;
	public RaycastHit hit;

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// Activate first texture
	void OnMouseDown () {
		// Needs objects named "Hint", "previous1", "previous2", "next1" and "next2" to exist.
		AudioSource.PlayClipAtPoint(hintSound,transform.position);
		GameObject.Find("Hint").renderer.material.mainTexture = firstTexture;
		GameObject.Find("previous1").collider.enabled = false;
		GameObject.Find("previous2").collider.enabled = false;
		GameObject.Find("next2").collider.enabled = false;
		GameObject.Find("next1").collider.enabled = true;
	}
}
