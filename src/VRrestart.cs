/*
 * Drives the VR end-of-game screen. GameEnded saves RotatingThing's rotation, shows the interface
 * and zeroes the pivot. While Activity is true, Update freezes time, keeps the panel
 * counter-rotated and fills a gaze timer on whatever a world-forward ray from Aim hits. A full
 * timer sends Action to that object and lets Check restart or leave.
 */
using UnityEngine;

[System.Serializable]
public class VRrestart : MonoBehaviour {
	[System.NonSerialized]
	public static VRrestart Self;
	
	public Animator RestartInterface;
	public Camera cam;
	public bool Activity;
	public GameObject Aim;
	
	private float delay;
	
	private RaycastHit hit;
	private Ray ray;
	
	public GameObject RayDirection;
	public string lasthit;
	public Material Halo;
	public float delay2;
	public Vector3 RayDirectionA;
	public Transform Pivot;
	
	public Vector3 InitialRotation;
	
	public Transform RotatingThing;
	public GameObject TryIt;
	
	public void Awake () {
		Self = this;
		}
		
	public void GameStart () {
		Activity = false;
		RestartInterface.Play("EndGame-Disappear");
		GUIexp2.Self.UnDeath();
		}
		
	public void DoIt () {
		TryIt.SendMessage("DoIt");
		}
	
	public void GameEnded () {
		InitialRotation = RotatingThing.eulerAngles;
		Activity = true;
		RestartInterface.Play("EndGame-Appear");
		GUIexp2.Self.CallDeath();
		Quaternion pivotRotation = Pivot.rotation;
		pivotRotation.eulerAngles = Vector3.zero;
		Pivot.rotation = pivotRotation;
		}
		
	public void Menu () {
		Activity = false;
		GUIexp2.Self.UnDeath();
		Time.timeScale = 1;
		Application.LoadLevel("MainMenuVR");
		}

		public void Update () {
		if(Activity==true){
			Quaternion pivotRotation = Pivot.rotation;
			// Rotates the pivot by the difference from the rotation saved in GameEnded, so the
			// panel stays where it was when the game ended.
			pivotRotation.eulerAngles = InitialRotation - RotatingThing.eulerAngles;
			Pivot.rotation = pivotRotation;
			// Time stays frozen for as long as the screen is active; Menu sets it back to 1 before
			// loading "MainMenuVR".
			Time.timeScale = 0;
			RayDirectionA = Vector3.forward;
			// InverseLerp(1, 0, delay) equals 1 minus delay, clamped, so a delay of 0.3 sets the
			// cutoff to 0.7.
			Halo.SetFloat("_Cutoff", Mathf.InverseLerp(1.0f,0.0f,delay));
			// hit still holds the previous frame's cast, and a miss leaves its collider null, so
			// looking away resets the timer.
			if (hit.collider == null) delay = 0;
			if (Physics.Raycast(Aim.transform.position, Vector3.forward, out hit, 100f)){
				if (hit.collider.name != lasthit)delay = 0;
				lasthit = hit.collider.name;
				// The first else belongs to the delay test and the second to the tag test. At 0.03
				// per frame, the timer passes 1 after 34 frames on the same collider, and the next
				// frame fires Action.
				if (hit.collider.tag != "backgrounds")if(delay < 1.0f){delay += 0.03f; delay2 = delay;}
				else{delay = 0;hit.transform.SendMessage("Action", SendMessageOptions.DontRequireReceiver);Check();}
				else delay = 0;}
						}
		}
		
	public void Check () {
		if(hit.collider.name=="GameEnd-PLAY-Off")GameStart();
		if(hit.collider.name=="GameEnd-MENU-Off")Menu();
		}
}
