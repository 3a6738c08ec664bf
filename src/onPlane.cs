using UnityEngine;

/// <summary>
/// A click here plays the settings panel's exit animation and clears setThere.
/// </summary>
public class onPlane : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown () {
	// Needs objects named "set" and "settingsCube" that carry onSet and onSettings.
	onSet s = (onSet) GameObject.Find("set").GetComponent(typeof(onSet));
		s.GetOut();
	onSettings settings = (onSettings) GameObject.Find("settingsCube").GetComponent(typeof(onSettings));
		settings.setThere = false;
	}
}
