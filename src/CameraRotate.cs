/*
 * Orbits the camera around center when the mouse rests near the left or right screen edge, one
 * degree per frame, in opposite directions for each side.
 */
using UnityEngine;

[System.Serializable]
public class CameraRotate : MonoBehaviour {
	public bool onMouseLeft;
	public bool onMouseRight;
	public Transform center;
	public bool isPaused;
	public virtual void Start () {
		isPaused = false;
	}
	
	public virtual void Update () {
		Vector3 pos = camera.ScreenToViewportPoint(Input.mousePosition);
		// Viewport x runs from 0 at the left edge to 1 at the right, so below 0.035 or at 0.96 and
		// above counts as an edge.
		if(pos.x<=0.035f)
			onMouseLeft = true;
		else
		{
			if(pos.x>=0.96f)
				onMouseRight = true;
			else
			{
				onMouseRight = false;
				onMouseLeft = false;
			}
		}
		if(onMouseLeft)
			transform.RotateAround(center.position, Vector3.down, 1f);
		if(onMouseRight)
			transform.RotateAround(center.position, Vector3.down, -1f);
	}
	
	public virtual void Main () {
	}
}
