/*
 * Pushes the rigidbody upward each physics step at a point offset from the object, with more force
 * the deeper that point sits below waterLevel, and less while it is already rising.
 */
using UnityEngine;

[System.Serializable]
public class Floater : MonoBehaviour {
	public float waterLevel;
	public float floatHeight;
	public Vector3 buoyancyCentreOffset;
	public float bounceDamp;
	public virtual void FixedUpdate () {
		var buoyancyCentre = transform.position + transform.TransformDirection(buoyancyCentreOffset);
		// calculate how submerged the object is
		float forceFactor = 1.0f - ((buoyancyCentre.y - waterLevel) / floatHeight);
		// Example: floatHeight 2 and a centre 1 below waterLevel give forceFactor 1.5; at
		// waterLevel plus floatHeight or higher it is 0 or less.
		if (forceFactor <= 0.0f)
			return; // clearly on dry land
		// calculate buoyancy force
		var uplift = -Physics.gravity * (forceFactor - rigidbody.velocity.y * bounceDamp);
		rigidbody.AddForceAtPosition(uplift, buoyancyCentre);
	}
	
	public virtual void Main () {
	}
}
