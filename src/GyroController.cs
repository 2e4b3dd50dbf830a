/*
 * Drives this object's Rigidbody from device tilt or touch drags, and keeps the gyroscope attitude
 * available for a VR view. Start turns the gyroscope on, records the resting accelerometer reading
 * as a baseline and loads control settings from PlayerPrefs. FixedUpdate then uses the static
 * controlType to choose between tilt-driven velocity changes (0) and touch-driven forces (1).
 * Update refreshes VrRotateYo each frame, and OnGUI prints raw sensor values on screen.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable()]
public class GyroController : MonoBehaviour {
	
	public Vector3 forceVec;
	public float forwardInput;
	public float sideInput;
	public float depthInput;
	public float fixX;
	public float fixY;
	public float sensitivityGyro;
	public float sensitivityTouch;
	[System.NonSerializedAttribute()]
	static public int controlType;
	public int gyroType;
	public float fixZ;
	public bool gyro = true;
	public float fgyroy;
	public float fgyrox;
	public Transform rotatingobject;
	/// <summary>
	/// The VR head rotation: the gyroscope's attitude turned into Unity's left-handed axes, kept
	/// current each frame.
	/// </summary>
	public Quaternion VrRotateYo = Quaternion.identity;
	
	public virtual void Awake (){
}
	
	
	public virtual void NoGyro (){
		gyro = false;
	}
	
	
	public virtual void RotY ( float number  ){
		fgyroy = number;
	}
	
	
	public virtual void RotX ( float number  ){
		fgyrox = number;
	}
	
	
	public virtual void Start (){
		if ( !Input.gyro.enabled )
		{
			Input.gyro.enabled = true;
		}
		// The accelerometer is read once, at start. The z component of this baseline later decides
		// which axis counts as forward tilt.
		fixY = Input.acceleration.y;
		fixX = Input.acceleration.x;
		fixZ = Input.acceleration.z;
		
		// GetInt and GetFloat return 0 for missing keys. A gyroType of 0 stops forward tilt
		// movement, and a sensitivityGyro of 0 stops all tilt movement.
		gyroType = PlayerPrefs.GetInt( "GyroT" );
		sensitivityGyro = PlayerPrefs.GetFloat( "SensG" );
		
		float SensT = PlayerPrefs.GetFloat( "SensT" );
		// The stored touch sensitivity is scaled down to a fifth, so a saved 5 becomes 1.
		sensitivityTouch = SensT * 0.200000f;
		controlType = PlayerPrefs.GetInt( "Ctype" );
	}
	
	
	public virtual void FixedUpdate (){
		
		if ( controlType == 0 )
		{
			sideInput = Input.acceleration.x;
			
			// If the starting z is below -0.85, forward comes from y relative to its baseline.
			// Otherwise it comes from the negated z offset. At exactly -0.85 neither branch runs,
			// and forwardInput keeps its last value.
			if ( fixZ < -0.850000f )
			{
				forwardInput = Input.acceleration.y - fixY;
			}
			
			if ( fixZ > - 0.850000f )
			{
				forwardInput = ( Input.acceleration.z - fixZ ) * -1;
			}
			
			// Rounding to two decimals drops small jitter; for example, 0.004 becomes 0.
			sideInput = (float)Math.Round( sideInput, 2 );
			forwardInput = (float)Math.Round( forwardInput, 2 );
			
			Vector3 velocity = ((Rigidbody)GetComponent( typeof(Rigidbody) )).velocity;
			// Velocity is added to on every physics step, not set, so a steady tilt keeps
			// accelerating the body. With forwardInput 0.2, sensitivity 1 and gyroType 1, 0.2*10/8
			// adds 0.25 per step. Sideways movement ignores gyroType, so 0.3 adds 0.3.
			velocity.z += forwardInput * 10 / 8 * sensitivityGyro * gyroType;
			((Rigidbody)GetComponent( typeof(Rigidbody) )).velocity = velocity;
			
			velocity = ((Rigidbody)GetComponent( typeof(Rigidbody) )).velocity;
			velocity.x += sideInput * 10 / 10 * sensitivityGyro;
			((Rigidbody)GetComponent( typeof(Rigidbody) )).velocity = velocity;
		}
		
		// Only the first touch counts. Its per-frame pixel movement in x and y is scaled into a
		// force along world x and z.
		if ( Input.touchCount > 0 && controlType == 1 )
		{
			((Rigidbody)GetComponent( typeof(Rigidbody) )).AddForce( Input.GetTouch(0).deltaPosition.x * sensitivityTouch, 0, Input.GetTouch(0).deltaPosition.y * sensitivityTouch );
		}
	}
	
	
	public virtual void Update (){
		VrRotateYo = new Quaternion( Input.gyro.attitude.x, Input.gyro.attitude.y, -Input.gyro.attitude.z, -Input.gyro.attitude.w );
	}
	
	
	public virtual void OnGUI (){
		// Each label sits at a fixed pixel rectangle and is redrawn on every GUI event.
		GUI.Label( new Rect(115, 100, 222, 30), Convert.ToString(RuntimeServices.op_Addition( "fgyroy", fgyroy )) );
		GUI.Label( new Rect(115, 535, 222, 30), Convert.ToString(RuntimeServices.op_Addition( "xacceleration", Input.acceleration.x )) );
		GUI.Label( new Rect(115, 567, 152, 30), Convert.ToString(RuntimeServices.op_Addition( "yacceleration", Input.acceleration.y )) );
		GUI.Label( new Rect(115, 607, 152, 30), Convert.ToString(RuntimeServices.op_Addition( "zacceleration", Input.acceleration.z )) );
		GUI.Label( new Rect(115, 435, 222, 30), Convert.ToString(RuntimeServices.op_Addition( "xgravity", Input.gyro.gravity.x )) );
		GUI.Label( new Rect(115, 467, 152, 30), Convert.ToString(RuntimeServices.op_Addition( "ygravity", Input.gyro.gravity.y )) );
		GUI.Label( new Rect(115, 507, 152, 30), Convert.ToString(RuntimeServices.op_Addition( "zgravity", Input.gyro.gravity.z )) );
		GUI.Label( new Rect(115, 335, 222, 30), Convert.ToString(RuntimeServices.op_Addition( "xattitude", Input.gyro.attitude.x )) );
		GUI.Label( new Rect(115, 367, 152, 30), Convert.ToString(RuntimeServices.op_Addition( "yattitude", Input.gyro.attitude.y )) );
		GUI.Label( new Rect(115, 407, 152, 30), Convert.ToString(RuntimeServices.op_Addition( "zattitude", Input.gyro.attitude.z )) );
		GUI.Label( new Rect(115, 635, 222, 30), Convert.ToString(RuntimeServices.op_Addition( "xrotationRate", Input.gyro.rotationRate.x )) );
		GUI.Label( new Rect(115, 667, 152, 30), Convert.ToString(RuntimeServices.op_Addition( "yrotationRate", Input.gyro.rotationRate.y )) );
		GUI.Label( new Rect(115, 707, 152, 30), Convert.ToString(RuntimeServices.op_Addition( "zrotationRate", Input.gyro.rotationRate.z )) );
		GUI.Label( new Rect(115, 235, 222, 30), Convert.ToString(RuntimeServices.op_Addition( "xuserAcceleration", Input.gyro.userAcceleration.x )) );
		GUI.Label( new Rect(115, 267, 152, 30), Convert.ToString(RuntimeServices.op_Addition( "yuserAcceleration", Input.gyro.userAcceleration.y )) );
		GUI.Label( new Rect(115, 307, 152, 30), Convert.ToString(RuntimeServices.op_Addition( "zuserAcceleration", Input.gyro.userAcceleration.z )) );
	}
	
	
	public virtual void Main (){
	}
	
	
	public GyroController (){
		gyro = true;
	}
}
