using UnityEngine;

/// <summary>
/// Counts frames, not seconds, so how long the splash lasts depends on frame rate.
/// </summary>
public class logoScript : MonoBehaviour {

	public int timer;
	public Texture secondTexture;
	public AudioClip soundCake;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timer = timer + 1;
		// Exact equality makes the sound and texture swap happen once; after that the counter only
		// keeps rising.
		if(timer == 50)
		{
			AudioSource.PlayClipAtPoint(soundCake,transform.position);
			GameObject.Find("logoCube").renderer.material.mainTexture = secondTexture;	
		}
	}
}
