using UnityEngine;

/// <summary>
/// Orbits around center only while the first touch falls inside one rectangle of the screen.
/// </summary>
public class newCameraRotate : MonoBehaviour {

	public bool onMouseLeft;
	public bool onMouseRight;
	
	public Transform center;
	public float flightSpeed = 1.0f;
	public float yawSpeed = 10.0f;
	public bool inRange;
	public float spd;
	public float comfortZone = 25;
	public Vector2 startPos;	

	//Initilization
	void Start(){
		inRange = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	float deltaTime = Time.deltaTime;
	float yaw = yawSpeed * deltaTime;
		
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			// The touch position is divided by screen size, giving 0 to 1 and making the bounds
			// independent of resolution.
			float touchX = touch.position.x / Screen.width;
			float touchY = touch.position.y / Screen.height;
			
			// Ignore undesired side
          	if (touchX > 0.902f) { } // Front view
     		else if(touchX < 0.749f) { } // Back view
     		else if (touchY > 0.686f) { } // Top View
     		else if (touchY < 0.448f) { } // Bottom View
     		
     		else {  // The Touch is in the desired side
			
			
			
				// start touch coordinates
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					startPos = touch.position;
				}
				
				// Drag phase -> end touch coordinates
				if (Input.GetTouch(0).phase == TouchPhase.Moved) { 
					// The direction comes only from the sign of the drag since the touch began;
					// yaw is yawSpeed × deltaTime, for example 10 × 0.016 gives 0.16, so each
					// frame turns by 0.32 degrees whatever the drag distance.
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

}
