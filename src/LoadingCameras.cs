/*
 * At start, when Options.VR is set, turns on the two VR camera objects and disables the normal
 * camera's Camera component. Otherwise it does the reverse.
 */
using UnityEngine;

[System.Serializable]
public class LoadingCameras : MonoBehaviour {

	public GameObject VRcamera1;
	public GameObject VRcamera2;
	public GameObject Ncamera;
	
	// Use this for initialization
	public void Start () {
		if (Options.VR) {
			VRcamera1.SetActive(true);
			VRcamera2.SetActive(true);
			(Ncamera.GetComponent( typeof(Camera) ) as Camera).enabled = false;
		} else {
			VRcamera1.SetActive(false);
			VRcamera2.SetActive(false);
			(Ncamera.GetComponent( typeof(Camera) ) as Camera).enabled = true;
		}
	}
}
