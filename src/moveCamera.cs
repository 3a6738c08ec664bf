using UnityEngine;

public class moveCamera : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	// player wins
	public void move() 
	{
		float AffectTheX = 2.723993f ;  //  Here your new X Location
		// Transform.position returns a copy, so each axis is changed on the copy and written back;
		// setting a component directly on transform.position does not compile.
		Vector3 localposition = gameObject.transform.position; /* gameObject.transform.position == your local position 
	                                                          and assign it to localposition variable*/
		localposition.x = AffectTheX; // changing the x location
		gameObject.transform.position = localposition; // assign it to local position again
	
		float AffectTheY = 1.583002f ; 
	 	Vector3 localpositionY = gameObject.transform.position; 
	    localpositionY.y = AffectTheY;
		gameObject.transform.position = localpositionY;
	
		float AffectTheZ = -9.596821f  ; 
		Vector3 localpositionZ = gameObject.transform.position; 
	 	localpositionZ.z = AffectTheZ;
		gameObject.transform.position = localpositionZ;
		
		float AffectTheXR = 2.516035f ; 
		// Setting the Euler angles one at a time gives the same result as setting all three, since
		// each write keeps the other two angles read just before it.
		Vector3 localpositionXR = gameObject.transform.eulerAngles; 
		localpositionXR.x = AffectTheXR;
		gameObject.transform.eulerAngles = localpositionXR;
	
		float AffectTheYR = 57.3313f;
		Vector3 localpositionYR = gameObject.transform.eulerAngles; 
		localpositionYR.y = AffectTheYR;
		gameObject.transform.eulerAngles = localpositionYR;
	
		// 359.8886 degrees is a tilt of about 0.11 degrees the other way.
		float AffectTheZR = 359.8886f;
		Vector3 localpositionZR = gameObject.transform.eulerAngles; 
		localpositionZR.z = AffectTheZR;
		gameObject.transform.eulerAngles = localpositionZR;
	
	}
}
