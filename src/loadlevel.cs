using UnityEngine;

/// <summary>
/// On mouse release, loads the scene at build index 3.
/// </summary>
public class loadlevel : MonoBehaviour {

	// detecting a click
	void OnMouseUp () {
		Application.LoadLevel(3);
		
	}
}
