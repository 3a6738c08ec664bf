/*
 * Orbits this object around center about the vertical axis while the first touch drags sideways,
 * comparing its position with where that touch began.
 */
using UnityEngine;

public class rotateCamera : MonoBehaviour {

	public float flightSpeed = 1.0f;
	public float yawSpeed = 10.0f;
	
	public bool onMouseDown;
	public Transform center;
	public float spd;
	public float comfortZone = 25;
	public Vector2 startPos;
	
	
	void Update() 
	{
	float deltaTime = Time.deltaTime;
	// Each moved frame turns by 2 * yawSpeed * deltaTime, e.g. 2 * 10 * 0.02 = 0.4 degrees at 50
	// fps, whatever the drag length.
	float yaw = yawSpeed * deltaTime;
	
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			// start touch coordinates
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
					startPos = touch.position;
					}
				
			// Drag phase - end touch coordinates
			if (Input.GetTouch(0).phase == TouchPhase.Moved) { 
				if (touch.position.x - startPos.x > 0) { // Left
					transform.RotateAround(center.position, Vector3.down, -2 * yaw);
				}
				else if (touch.position.x - startPos.x < 0) { // Right
					transform.RotateAround(center.position, Vector3.down, 2 * yaw);
				}
			}
		}
	}	

}
