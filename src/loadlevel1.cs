using UnityEngine;

/// <summary>
/// On mouse release, loads the scene at build index 7.
/// </summary>
public class loadlevel1 : MonoBehaviour {

	// detecting a click
	void OnMouseUp () {
		Application.LoadLevel(7);
		
	}
}
