using UnityEngine;

/// <summary>
/// Same entry and exit animation pattern as onSet.
/// </summary>
public class onePlayer : MonoBehaviour {

	public AnimationClip animateIn;
	public AnimationClip animateOut;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void ComeIn () {
	
		animation.Play(animateIn.name);

}
	public void GetOut () {
		animation.Play(animateOut.name);
	}
}
