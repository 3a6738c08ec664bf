using UnityEngine;

/// <summary>
/// On mouse release, loads the scene at build index 4.
/// </summary>
public class sceneload : MonoBehaviour {

	// detecting a click
	void OnMouseUp () {
		Application.LoadLevel(4);
		
	}
}
