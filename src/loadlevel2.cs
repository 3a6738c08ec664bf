using UnityEngine;

/// <summary>
/// Loads scene 7 on press rather than release, unlike loadlevel1.
/// </summary>
public class loadlevel2 : MonoBehaviour {

	// detecting a click
	void OnMouseDown () {
		Application.LoadLevel(7);
	}
}
