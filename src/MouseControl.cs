/*
 * Each physics step, pushes the attached Rigidbody horizontally in proportion to mouse movement.
 */
using UnityEngine;

[System.Serializable]
public class MouseControl : MonoBehaviour{
	public float sens = 15;
	public float maxSpeed = 42;

	public virtual void Start ()
	{
		
	}
	
	public virtual void FixedUpdate ()
	{
		// Mouse X drives the x force and mouse Y the z force, each scaled by sens and 0.2.
		float dsy = sens*Input.GetAxis ("Mouse X");
		float dsx = sens*Input.GetAxis ("Mouse Y");
		((Rigidbody)GetComponent(typeof(Rigidbody))).AddForce(dsy*0.2f, 0, dsx*0.2f, ForceMode.Force);
	}
}
