/*
 * Turns its object by a drag: delta x is added to yaw and delta y to pitch.
 */
using UnityEngine;

public class FPSController : MonoBehaviour {
	public void Aim(Vector2 delta){
		Vector3 angles = transform.localEulerAngles;
		transform.localEulerAngles = new Vector3(angles.x + delta.y, angles.y + delta.x, angles.z);
	}
}
