using UnityEngine;

/// <summary>
/// On mouse release, loads the scene at build index 5.
/// </summary>
public class sceneload1 : MonoBehaviour {

	// detecting a click
	void OnMouseUp () {
		Application.LoadLevel(5);
		
	}
}
