/*
 * Pushes the serialized torque into this object's Rigidbody2D on every frame.
 */
using UnityEngine;

public class Toque : MonoBehaviour 
{
	[SerializeField] float torque;
	void Update () 
	{
		GetComponent<Rigidbody2D> ().AddTorque (torque);
	}
}
