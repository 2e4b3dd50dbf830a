/*
 * Scales its AudioSource by the shared group settings. Start records the source's own volume and
 * pitch as a base and registers with VolumeM. Every update then sets the source to the base times
 * the group value, so a base volume of 0.5 with a group of 0.8 plays at 0.4.
 */
using UnityEngine;

[System.Serializable]
public class VolumeO : MonoBehaviour {
	public float startPit;
	public float groupPit;
	public float startVol;
	public float groupVol;

	// Use this for initialization
	public void Start () {
		// The base is read before any scaling is applied, which keeps later updates from
		// multiplying an already scaled value.
		startVol = ((AudioSource) (GetComponent (typeof (AudioSource)))).volume;
		startPit = ((AudioSource) (GetComponent (typeof (AudioSource)))).pitch;
		
		groupPit = VolumeM.overpitch;
		groupVol = VolumeM.volume3d;
		
		VolumeM.AddSource(gameObject);
		
		((AudioSource) (GetComponent (typeof (AudioSource)))).pitch = groupPit * startPit;
		((AudioSource) (GetComponent (typeof (AudioSource)))).volume  = groupVol * startVol;
		}
	
	public void UpdateVolume ( float  volume  ){
		groupVol = volume;
		((AudioSource) (GetComponent (typeof (AudioSource)))).volume  = groupVol * startVol;
		}
	
	public void UpdatePitch ( float  pitch  ){
		groupPit = pitch;
		((AudioSource) (GetComponent (typeof (AudioSource)))).pitch = groupPit * startPit;
		}
	
	/// <summary>
	/// Reads the current values directly because SetVolume and SetPitch skip values that have not
	/// changed.
	/// </summary>
	public void Re () {
		UpdateVolume(GUIexp2.svolume);
		UpdatePitch(VolumeM.pitcher);		
		}
	}
