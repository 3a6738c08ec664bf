using UnityEngine;

/// <summary>
/// Loads scene 6 on press rather than release.
/// </summary>
public class sceneload2 : MonoBehaviour {

	// detecting a click
	void OnMouseDown () {
		Application.LoadLevel(6);
	}
}
