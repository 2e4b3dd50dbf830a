/*
 * Moves a menu camera between fixed viewpoints and switches which menu panels and their matching
 * light objects are active. Power, Opt, Stat, Door and Back each set a destination position (and,
 * outside VR mode, a rotation), set the Options flags sett and skaf, and call Options methods;
 * LateUpdate then eases the camera toward that destination every frame. In VR mode the
 * destinations are positions read from marker transforms in Start, rotation is left untouched, and
 * both eye cameras have their field of view smoothed toward TargetFOV. Options must be assigned
 * before Start runs, since every method reads Options.MenuVR.
 */
using UnityEngine;
using System;

[Serializable]
public class camera1 : MonoBehaviour{
	
	public GameObject powerups;
	public GameObject settings;
	public GameObject desk;
	public GameObject powerupsl;
	public GameObject settingsl;
	public GameObject deskl;
	public GameObject sutaruto;
	public GameObject windowback;
	public GameObject lampfire;
	public Options Options;

	/// <summary>
	/// Starting destination; Back sends the camera to this same point again.
	/// </summary>
	public Vector3 target = new Vector3(-2.578926f, 1.54422f, 1.946017f);
	/// <summary>
	/// Destination rotation, used only outside VR; Start replaces its euler angles before the first
	/// LateUpdate.
	/// </summary>
	public Quaternion target1 = Quaternion.identity;
	public float distance;
	public float height;
	public float heightDamping = 2f;
	public float damping = 6f;
	/// <summary>
	/// When door is 1 and pressed is false, LateUpdate resets door to 0 and retargets the camera to
	/// a fixed point.
	/// </summary>
	public int door;
	public bool pressed;
	public bool check;

	public float TargetFOV;
	public float CurrentFov;
	/// <summary>
	/// SmoothDamp velocity state for the VR field of view; it has to persist between frames for the
	/// damping to be continuous.
	/// </summary>
	private float FovChange;
	public float ChangeTime = 0.3f;

	public Vector3 CameraPosPower;
	public Vector3 CameraPosOpt;
	public Vector3 CameraPosStat;
	public Vector3 CameraPosDoor;

	public Camera RCameraVR;
	public Camera LCameraVR;

	public Transform CameraPosPowerObj;
	public Transform CameraPosOptObj;
	public Transform CameraPosStatObj;
	public Transform CameraPosDoorObj;


	public virtual void Start(){
		CurrentFov = 75;
		TargetFOV = 75;
		target1.eulerAngles = new Vector3(0.8014221f, 120.8109f, 359.97f);
		// Outside VR the main camera's FOV is set once to 52; TargetFOV and CurrentFov only drive
		// the two VR eye cameras.
		if (!Options.MenuVR) Camera.main.fieldOfView = 52;

		// The marker positions are copied once here, so moving those transforms later does not
		// change the VR destinations.
		if (Options.MenuVR)
		{
			CameraPosPower = CameraPosPowerObj.position;
			CameraPosOpt = CameraPosOptObj.position;
			CameraPosStat = CameraPosStatObj.position;
			CameraPosDoor = CameraPosDoorObj.position;
		}
	}

	public virtual void LateUpdate(){
		if (Options.MenuVR)
		{
			// With ChangeTime 0.3 the FOV settles about 0.3 s after TargetFOV changes; Start and
			// every menu method set 75, so with these values it stays at 75.
			CurrentFov = Mathf.SmoothDamp(CurrentFov, TargetFOV, ref FovChange, ChangeTime);

			RCameraVR.fieldOfView = CurrentFov;
			LCameraVR.fieldOfView = CurrentFov;
		}

		float currentHeight = transform.position.y;
		// Height is taken from the position before x and z are moved and is written back only
		// after them. Mathf.Lerp clamps t to 1, so with heightDamping 2 at 60 fps, t = 2 × 0.0167
		// ≈ 0.033 and about 3% of the remaining gap closes each frame.
		currentHeight = Mathf.Lerp(currentHeight, target.y, heightDamping * Time.deltaTime);

		
		// x and z are written one at a time, each time rereading transform.position so the other
		// axes are kept. With damping 6 at 60 fps, about 10% of the remaining gap closes per
		// frame.
		var NewX = Mathf.Lerp(transform.position.x, target.x, damping * Time.deltaTime);
		transform.position = new Vector3(NewX, transform.position.y, transform.position.z);
		var Newz = Mathf.Lerp(transform.position.z, target.z, damping * Time.deltaTime);
		transform.position = new Vector3(transform.position.x, transform.position.y, Newz);
		
		// The slerp factor is a fixed 0.02 per frame, not scaled by deltaTime, so turning speed
		// follows the frame rate.
		if (!Options.MenuVR) transform.rotation = Quaternion.Slerp(transform.rotation, target1, 0.02f);

		transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);


		// Retargeting here takes effect on the next frame, because the movement above has already
		// run.
		if (!pressed && door == 1) {
			door = 0;
			target = new Vector3(5.915127f, 0.8762856f, 0f);
		}
	}

	/// <summary>
	/// Power-up view; it is the only method that sets skaf true and enables the badge colliders and
	/// Options.mark.
	/// </summary>
	public virtual void Power(){
		if (!Options.MenuVR)
		{
			target = new Vector3(2.578455f, 1.338991f, 1.752386f);
			target1.eulerAngles = new Vector3(358.3081f, 107.2276f, 0f);
		}
        else
        {
			target = CameraPosPower;
		}

		Options.sett = false;
		desk.SetActive(false);
		settings.SetActive(false);
		powerups.SetActive(true);
		deskl.SetActive(false);
		settingsl.SetActive(false);
		sutaruto.SetActive(false);
		Options.mark.SetActive(true);
		powerupsl.SetActive(true);
		Options.Using();
		Options.EnableBadgeColliders();

		Options.Disable();
		Options.skaf = true;

		TargetFOV = 75;
	}

	/// <summary>
	/// Settings view; it is the only method that sets sett true.
	/// </summary>
	public virtual void Opt(){

		if (!Options.MenuVR)
		{
			target = new Vector3(2.915127f, 0.8762856f, 1.270999f);
			target1.eulerAngles = new Vector3(18.84604f, 127.2822f, 0f);
		}
		else
        {
			target = CameraPosOpt;
		}

		Options.sett = true;
		desk.SetActive(false);
		Options.DisableBadgeColliders();
		settings.SetActive(true);
		powerups.SetActive(false);
		deskl.SetActive(false);
		sutaruto.SetActive(false);
		Options.mark.SetActive(false);
		settingsl.SetActive(true);
		powerupsl.SetActive(false);
		
		Options.skaf = false;
        Options.notsuing();
		TargetFOV = 75;
	}

	public virtual void Stat(){

		if (!Options.MenuVR)
		{
			target = new Vector3(0.6516956f, 1.937792f, 0.043f);
			target1.eulerAngles = new Vector3(8.539276f, 140.8109f, 0f);
		}
		else
        {
			target = CameraPosStat;
		}

		// Options.Powerangers runs before the flags and panels change.
		Options.Powerangers ();
		Options.sett = false;
		Options.skaf = false;
		desk.SetActive(true);
		Options.DisableBadgeColliders();
		settings.SetActive(false);
		powerups.SetActive(false);
		Options.mark.SetActive(false);
		deskl.SetActive(true);
		sutaruto.SetActive(false);
		settingsl.SetActive(false);
		powerupsl.SetActive(false);
        Options.UsedBadge();
        Options.notsuing();
        TargetFOV = 75;
	}

	/// <summary>
	/// Door view; it shows sutaruto and then asks Options to refresh upgrades.
	/// </summary>
	public virtual void Door(){
		if (!Options.MenuVR)
		{
			target1.eulerAngles = new Vector3(0.4356995f, 180.0495f, 0f);
			target = new Vector3(-0.6389019f, 1.32652f, 0.7164415f);
		}
        else
        {
			target = CameraPosDoor;
		}

		Options.sett = false;
		Options.skaf = false;
		desk.SetActive(false);
		settings.SetActive(false);
		powerups.SetActive(false);
		deskl.SetActive(false);
		Options.DisableBadgeColliders();
		Options.mark.SetActive(false);
		settingsl.SetActive(false);
		powerupsl.SetActive(false);
        Options.notsuing();
        sutaruto.SetActive(true);
		Options.UpgradesUpdate();

		TargetFOV = 75;

	}

	/// <summary>
	/// Returns to the starting view. Even in VR it uses this fixed point rather than a marker
	/// position captured in Start.
	/// </summary>
	public virtual void Back(){
		target = new Vector3(-2.578926f, 1.54422f, 1.946017f);
		if (!Options.MenuVR) target1.eulerAngles = new Vector3(0.8014217f, 120.8108f, 0f);
		Options.sett = false;
		Options.skaf = false;
		desk.SetActive(false);
		settings.SetActive(false);
		powerups.SetActive(false);
		deskl.SetActive(false);
		Options.DisableBadgeColliders();
		Options.mark.SetActive(false);
		sutaruto.SetActive(false);
		settingsl.SetActive(false);
		powerupsl.SetActive(false);
        Options.notsuing();
        TargetFOV = 75;
	}
}
