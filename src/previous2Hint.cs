using UnityEngine;

/// <summary>
/// Going back to hint page 2 gives the same button states as next1Hint does.
/// </summary>
public class previous2Hint : MonoBehaviour {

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
		// Keep in step with next1Hint, which sets this same page.
		AudioSource.PlayClipAtPoint(hintSound,transform.position);
		GameObject.Find("Hint").renderer.material.mainTexture = secondTexture;
		GameObject.Find("previous1").collider.enabled = true;
		GameObject.Find("previous2").collider.enabled = false;
		GameObject.Find("next2").collider.enabled = true;
		GameObject.Find("next1").collider.enabled = false;
	}
}
