/*
 * Feeds hero movement and game state into several Animators each frame. Update reads the velocity
 * of the object named man and smooth-damps twice that velocity into camera offsets. It passes the
 * eight F values as FOV parameters and Alco as RotationSelect to the camera Animator, or to both
 * VR camera Animators when Options.VR is set. Raw x and z velocity also drive the hero, position
 * and effect Animators, while stop and turbo flags follow Makina and badger state. Act and Inact
 * toggle the hero Animator together with the effect's manDie flag.
 */
using UnityEngine;

[System.Serializable]
public class playanimmainhero : MonoBehaviour {
	public GameObject mho;
	public GameObject cam;
	public float fade= 1;
	public float manSpeedXcam;
	public float manSpeedZcam;
	public float manSpeedX;
	[System.NonSerialized]
	public static playanimmainhero Self;
	public float manSpeedZ;
	public Animator manPos;
	public Animator fxAnim;
	public Animator cameraPos;
	public Animator manAnim;
	public bool stopAnim;
	public bool turboAnim;
	[System.NonSerialized]
	public static float FOVfloat;
	[System.NonSerialized]
	public static float Alco;
	private float allVelocity;
	public float resultX;
	public float resultY;
	public float velox;
	public float veloy;
	public float[] F= new float[8];
	public float FOVfloatA;
	public float FOVfloatB;
	public Animator VR1anim;
	public Animator VR2anim;
	public GameObject CameraParent;
	public Animator CameraAnim;
	public Animator VRparentAnim;
	public void  Awake (){
		Self = this;
	}

	public void  Start (){
		// Both are public statics, so Start and Re reset them for every reader.
		FOVfloat = 2;
		Alco = 0;
		CameraAnim = CameraParent.GetComponent<Animator>();
		fade = 1;
		manAnim = GetComponent<Animator>();
		// Looked up by name once; Update needs this object and its Rigidbody to exist.
		mho = GameObject.Find("man");
		manPos = mho.GetComponent<Animator>();
		// Requires camerara.Self and its VR cameras to be set before this Start runs.
		VR1anim = camerara.Self.VRcamera1.GetComponent<Animator>();
		VR2anim = camerara.Self.VRcamera2.GetComponent<Animator>();
		cameraPos = cam.GetComponent<Animator>();
	}

	public void  Re (){
		FOVfloat = 2;
		Alco = 0;
	}

	public void  Update (){
		// Keeps the camera offsets from before this frame's smoothing step.
		resultX = manSpeedXcam;
		resultY = manSpeedZcam;
		manSpeedX = mho.GetComponent<Rigidbody>().velocity.x;
		manSpeedZ = mho.GetComponent<Rigidbody>().velocity.z;
		// Target is twice the hero's velocity with 0.2 s smoothing; e.g. velocity x of 5 pulls
		// manSpeedXcam toward 10.
		manSpeedXcam = Mathf.SmoothDamp (manSpeedXcam, (2*mho.GetComponent<Rigidbody>().velocity.x), ref velox, 0.2f);
		manSpeedZcam = Mathf.SmoothDamp (manSpeedZcam, (2*mho.GetComponent<Rigidbody>().velocity.z), ref veloy, 0.2f);
		if(Options.VR == false){
			cameraPos.SetFloat("FOVTimeWarp",F[0]);
			cameraPos.SetFloat("FOVStop",F[1]);
			cameraPos.SetFloat("FOVNormal",F[2]);
			cameraPos.SetFloat("FOVMashroom",F[3]);
			cameraPos.SetFloat("FOVNyanPick",F[4]);
			cameraPos.SetFloat("FOVAlcohol",F[5]);
			cameraPos.SetFloat("FOVRocket",F[6]);
			cameraPos.SetFloat("FovNyanLevel",F[7]);		
			cameraPos.SetFloat ("RotationSelect", Alco);
			// CameraX gets the negated offset, so a hero moving at +5 on x drives it toward -10.
			float cameraX = manSpeedXcam*-1;
			cameraPos.SetFloat("CameraX", cameraX);
			cameraPos.SetFloat("CameraZ", manSpeedZcam);
		}
		if(Options.VR){
			VR1anim.SetFloat("FOVTimeWarp",F[0]);
			VR1anim.SetFloat("FOVStop",F[1]);
			VR1anim.SetFloat("FOVNormal",F[2]);
			VR1anim.SetFloat("FOVMashroom",F[3]);
			VR1anim.SetFloat("FOVNyanPick",F[4]);
			VR1anim.SetFloat("FOVAlcohol",F[5]);
			VR1anim.SetFloat("FOVRocket",F[6]);
			VR1anim.SetFloat("FovNyanLevel",F[7]);		
			VR1anim.SetFloat ("RotationSelect", Alco);
			VR2anim.SetFloat("FOVTimeWarp",F[0]);
			VR2anim.SetFloat("FOVStop",F[1]);
			VR2anim.SetFloat("FOVNormal",F[2]);
			VR2anim.SetFloat("FOVMashroom",F[3]);
			VR2anim.SetFloat("FOVNyanPick",F[4]);
			VR2anim.SetFloat("FOVAlcohol",F[5]);
			VR2anim.SetFloat("FOVRocket",F[6]);
			VR2anim.SetFloat("FovNyanLevel",F[7]);		
			VR2anim.SetFloat ("RotationSelect", Alco);
			float cameraX = manSpeedXcam*-1;
			// In VR the camera offsets go to VRparentAnim instead of the two VR camera Animators.
			VRparentAnim.SetFloat("CameraX", cameraX);
			VRparentAnim.SetFloat("CameraZ", manSpeedZcam);
		}
		manAnim.SetFloat("Direction1D", manSpeedX);
		fade = 0;
		fxAnim.SetFloat("FXLR", manSpeedX);
		manPos.SetFloat("ManPosX", manSpeedX);
		manPos.SetFloat("ManPosY", manSpeedZ);
		// Stop flags are set only while Makina.slowingdown and badger.brea are both true, and
		// cleared on any frame where either is false.
		if(Makina.slowingdown && badger.brea){
			manAnim.SetBool("StopBool", true);
			fxAnim.SetBool("StopFX", true);
		} 
		else {
			manAnim.SetBool("StopBool", false);
			fxAnim.SetBool("StopFX", false);
		}
		// Checked independently of the stop flags, so stop and turbo can both be true on one
		// frame.
		if(Makina.slowingdown && badger.brocket == 1){
			manAnim.SetBool("TurboBool", true);
		} 
		else {
			manAnim.SetBool("TurboBool", false);
		}
	}

	public void  Act (){
		fxAnim.SetBool("manDie",false);
		manAnim.enabled = true;
	}

	/// <summary>
	/// Disabling manAnim stops it updating the hero pose; Act re-enables it and clears manDie.
	/// </summary>
	public void  Inact (){
		fxAnim.SetBool("manDie",true);
		manAnim.enabled = false;
	}

	public void  Main (){
	}
}
