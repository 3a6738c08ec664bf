using UnityEngine;

/// <summary>
/// Plays the entry or exit clip on this object's Animation component.
/// </summary>
public class onSet : MonoBehaviour {
	
	/* Animation is done instantly when the model plays the animation referred. */
	
	public AnimationClip animateIn;
	public AnimationClip animateOut;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ComeIn () {
		// Play fails unless a clip with this name has been added to the Animation component.
		animation.Play(animateIn.name);

			
	}
	public void GetOut () {
		animation.Play(animateOut.name);
	}
}
