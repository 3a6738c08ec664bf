using UnityEngine;

/// <summary>
/// Sound on/off button that sets the global AudioListener volume and swaps its icon.
/// </summary>
public class onSettings : MonoBehaviour {
	
	/* Upon the click it switches the sound on/off whenever the button is pressed
	correspondingly, and the button texture is switched as well. */
	
	public bool setThere;
	public bool myAudio;
	public Texture soundOn;
	public Texture soundOff;

	// Use this for initialization
	void Start () {
		
		// Start turns sound on again, so a muted state does not carry over a scene reload.
		myAudio = true; //Tells you if the audio is on or off
        AudioListener.volume = 1; //Sets the volume to full
		
	}
	
	void OnMouseDown () {
		// AudioListener.volume affects every source, including PlayClipAtPoint sounds.
		if(myAudio == true)
		{
		GameObject.Find("audioTex").renderer.material.SetTexture("_MainTex", soundOff);
			//Turn off the volume
			AudioListener.volume = 0;
			myAudio = false;
		}
		else {
		GameObject.Find("audioTex").renderer.material.SetTexture("_MainTex", soundOn);
			//Turn on the volume
			AudioListener.volume = 1;
			myAudio = true;
		}
	}
}
