using UnityEngine;

/// <summary>
/// Places the marks on "Creator": copies of xPrefab ("3dx") and oPrefab ("3do"), found again as
/// "3dx(Clone)" and "3do(Clone)".
/// </summary>
public class createXO : MonoBehaviour {
	public GameObject xPrefab;
	public GameObject oPrefab;
	
	public void createX (Vector3 position) {
		Instantiate(xPrefab, position, Quaternion.identity);
	}
	
	public void createO (Vector3 position) {
		Instantiate(oPrefab, position, Quaternion.identity);
	}
}
