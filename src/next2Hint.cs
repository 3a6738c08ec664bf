using UnityEngine;

/// <summary>
/// Hint page 3, the last one: only previous2 stays clickable, so no next button is active.
/// </summary>
public class next2Hint : MonoBehaviour {

	public Texture thirdTexture;
	public AudioClip hintSound;
	
	public Ray ray;
	public RaycastHit hit;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// Activate third texture
	void OnMouseDown () {
		// Turns off every other button's collider so that only one page step can be reached from
		// here.
		AudioSource.PlayClipAtPoint(hintSound,transform.position);
		GameObject.Find("Hint").renderer.material.mainTexture = thirdTexture;
		GameObject.Find("previous1").collider.enabled = false;
		GameObject.Find("previous2").collider.enabled = true;
		GameObject.Find("next2").collider.enabled = false;
		GameObject.Find("next1").collider.enabled = false;
	}
}
