/*
 * Steers a Rigidbody from device tilt, GyroController rotation or touch drags, chosen by the
 * control type CT read from PlayerPrefs. Start loads the sensitivities, waits one frame, then
 * stores the current readings as the neutral pose; Calib and OnEnable take that reference again.
 * In modes 0 and 2, FixedUpdate smooth-damps the z and x velocities toward targets proportional to
 * the offset from neutral. It then clamps both to plus or minus maxSpeed. Mode 1 adds a force from
 * touch movement instead.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class iphone2 : MonoBehaviour {
	public Vector3 forceVec;
	[System.NonSerialized]
	public static float x;
	[System.NonSerialized]
	public static float y;
	public float z;
	public float sens= 15;
	public float maxSpeed= 42.0f;
	public float fixX;
	public float fixY;
	public float SG;
	public float ST;
	[System.NonSerialized]
	public static int CT;
	public int GTI;
	public float fixZ;
	public bool gyro= true;
	public float fgyroy;
	public float fgyrox;
	[System.NonSerialized]
	public static iphone2 Self;
	public GameObject Gyro;
	public float SVR;
	public GameObject VRobject1;
	public object VRobject2;
	public float lowPassFilterFactorAndroid = 0.2f;
	public float newy;
	public float newx;
	public float dampX;
	public float dampY;
	/// <summary>
	/// Baseline rotation in VR; mode 2 steers sideways by how far y has moved from it.
	/// </summary>
	private float fixVR;
	public void  Awake (){
		Self = this;
		if ( !Input.gyro.enabled){
			Input.gyro.enabled = true;
		}
	}

	public void  NoGyro (){
		gyro = false;
	}

	public void  RotY ( float number  ){
		fgyroy = number;
	}

	public void  RotX ( float number  ){
		fgyrox = number;
	}

	public IEnumerator  Start (){
		SVR = PlayerPrefs.GetFloat("SensVR");
		GTI = PlayerPrefs.GetInt ("GyroT");
		SG = PlayerPrefs.GetFloat("SensG");
		float SST = PlayerPrefs.GetFloat("SensT");
		ST = SST*0.2f;
		CT = PlayerPrefs.GetInt ("Ctype");
		if (!Input.gyro.enabled){
			Input.gyro.enabled = true;
		}
		// Yielding null resumes the coroutine next frame, so the neutral readings are taken one
		// frame after Start.
		yield return null;
		fixY = Input.acceleration.y;
		fixX = Input.acceleration.x;
		fixZ = Input.acceleration.z;
		if (Options.VR){
			VRobject2 = VRobject1.GetComponent<GyroController>().VrRotateYo.y;
			y = (float)VRobject2;
			fixVR = y;
		}
		ST = SST*0.5f;
	}

	/// <summary>
	/// Makes the current orientation the new zero for forward tilt and, in VR, for sideways
	/// steering.
	/// </summary>
	public void  Calib (){
		fixY = Input.acceleration.y;
		fixX = Input.acceleration.x;
		fixZ = Input.acceleration.z;
		if (Options.VR){
			VRobject2 = VRobject1.GetComponent<GyroController>().VrRotateYo.y;
			y = (float)VRobject2;
			fixVR = y;
		}
	}

	public void  OnEnable (){
		fixY = Input.acceleration.y;
		fixX = Input.acceleration.x;
		fixZ = Input.acceleration.z;
		if (Options.VR){
			VRobject2 = VRobject1.GetComponent<GyroController>().VrRotateYo.y;
			y = (float)VRobject2;
			fixVR = y;
		}
	}

	public void  FixedUpdate (){
		if(CT == 2){		
			VRobject2 = VRobject1.GetComponent<GyroController>().VrRotateYo.y;
			y = (float)VRobject2;
			// The calibrated z reading picks the forward axis: below -0.85 it uses gravity.y minus
			// fixY, above it the negated change in gravity.z; at exactly -0.85 neither runs and x
			// keeps its last value.
			if((fixZ < -0.85f)) {
				x = Input.gyro.gravity.y - fixY;
			} 
			if((fixZ > -0.85f)) {
				x = (Input.gyro.gravity.z - fixZ)*-1;
			} 
			// Target is x*100/8*SVR negated; e.g. x = 0.1 and SVR = 2 give -2.5, approached with a
			// 0.05 s smoothing time while dampY carries state between steps.
			newy = Mathf.SmoothDamp (GetComponent<Rigidbody>().velocity.z, x*100/8*SVR*-1, ref dampY, 0.05f);
			Vector3 velocity = GetComponent<Rigidbody>().velocity;
			velocity.z = newy;
			GetComponent<Rigidbody>().velocity = velocity;
			// Clamping after the write keeps stored z velocity within -maxSpeed to maxSpeed.
			if((GetComponent<Rigidbody>().velocity.z > maxSpeed)) {
				velocity = GetComponent<Rigidbody>().velocity;
				velocity.z = maxSpeed;
				GetComponent<Rigidbody>().velocity = velocity;
			} 
			if((GetComponent<Rigidbody>().velocity.z < maxSpeed*-1)) {
				velocity = GetComponent<Rigidbody>().velocity;
				velocity.z = maxSpeed*-1;
				GetComponent<Rigidbody>().velocity = velocity;
			} 
			// Sideways target scales the change from fixVR by 100 and SVR; e.g. a change of 0.05
			// with SVR 2 gives 10.
			newx = Mathf.SmoothDamp (GetComponent<Rigidbody>().velocity.x, (y-fixVR)*1000/10*SVR, ref dampX, 0.05f);
			velocity = GetComponent<Rigidbody>().velocity;
			velocity.x = newx;
			GetComponent<Rigidbody>().velocity = velocity;
			if((GetComponent<Rigidbody>().velocity.x > maxSpeed)) {
				velocity = GetComponent<Rigidbody>().velocity;
				velocity.x = maxSpeed;
				GetComponent<Rigidbody>().velocity = velocity;
			} 
			if((GetComponent<Rigidbody>().velocity.x < maxSpeed*-1)) {
				velocity = GetComponent<Rigidbody>().velocity;
				velocity.x = maxSpeed*-1;
				GetComponent<Rigidbody>().velocity = velocity;
			} 
		} 
		if(CT == 0){
			// Mode 0 steers sideways from raw gravity.x with no calibration offset.
			y = Input.gyro.gravity.x;
			if((fixZ < -0.85f)) {
				x = Input.gyro.gravity.y - fixY;
			} 
			if((fixZ > -0.85f)) {
				x = (Input.gyro.gravity.z - fixZ)*-1;
			} 
			// GTI multiplies only the forward target, so -1 reverses forward steering and 0
			// disables it; e.g. x = 0.2, SG = 1, GTI = -1 gives -2.5.
			newy = Mathf.SmoothDamp (GetComponent<Rigidbody>().velocity.z, x*100/8*SG*GTI, ref dampY, 0.1f);
			newx = Mathf.SmoothDamp (GetComponent<Rigidbody>().velocity.x, y*100/8*SG, ref dampX, 0.1f);
			Vector3 velocity = GetComponent<Rigidbody>().velocity;
			velocity.z = newy;
			GetComponent<Rigidbody>().velocity = velocity;
			velocity = GetComponent<Rigidbody>().velocity;
			velocity.x = newx;
			GetComponent<Rigidbody>().velocity = velocity;
			if((GetComponent<Rigidbody>().velocity.z > maxSpeed)) {
				velocity = GetComponent<Rigidbody>().velocity;
				velocity.z = maxSpeed;
				GetComponent<Rigidbody>().velocity = velocity;
			} 
			if((GetComponent<Rigidbody>().velocity.z < maxSpeed*-1)) {
				velocity = GetComponent<Rigidbody>().velocity;
				velocity.z = maxSpeed*-1;
				GetComponent<Rigidbody>().velocity = velocity;
			} 
			if((GetComponent<Rigidbody>().velocity.x > maxSpeed)) {
				velocity = GetComponent<Rigidbody>().velocity;
				velocity.x = maxSpeed;
				GetComponent<Rigidbody>().velocity = velocity;
			} 
			if((GetComponent<Rigidbody>().velocity.x < maxSpeed*-1)) {
				velocity = GetComponent<Rigidbody>().velocity;
				velocity.x = maxSpeed*-1;
				GetComponent<Rigidbody>().velocity = velocity;
			} 
		} 
		
		// Touch mode adds force each physics step from the first touch's pixel movement since the
		// last frame, times ST; screen x maps to world x and screen y to world z.
		if(Input.touchCount > 0 && CT == 1){
			GetComponent<Rigidbody>().AddForce(Input.GetTouch(0).deltaPosition.x*ST, 0, Input.GetTouch(0).deltaPosition.y*ST);
		} 
	}

	public void  Main (){
	}
}
