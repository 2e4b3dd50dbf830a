/*
 * Keeps a static list of audio objects and pushes a shared volume and pitch to them. Each VolumeO
 * adds itself in Start, and SetVolume and SetPitch broadcast to the list only when the value
 * changes. Each frame, Update eases pitcher down during slow-time bonuses and back toward 1
 * otherwise. It also copies GUIexp2.svolume and opens the low-pass filter on the listener object.
 */
using UnityEngine;

[System.Serializable]
public class VolumeM : MonoBehaviour {
	[System.NonSerialized]
	public static GameObject aulis;
	
	[System.NonSerialized]
	public static float volume3d = 0.8f;	
	
	[System.NonSerialized]
	public static float overpitch = 1f;
		
	[System.NonSerialized]
	public static float pitcher = 1f;

	[System.NonSerialized]
	public static UnityScript.Lang.Array sounds3d = new UnityScript.Lang.Array();
	
	public void Awake () {
		// The list is static and outlives scene loads; clearing it stops messages to sources that
		// were destroyed. It is cleared on waking, before any source's Start registers.
		sounds3d.Clear();
		// Found by name. Update reads its AudioLowPassFilter every frame, so that object and
		// component must exist.
		aulis = GameObject.Find("AudioListner");
		}

	public void SetVolume ( float  volume  ){
		// Update calls this every frame, and the equality test limits broadcasts to frames where
		// the value changed.
		if (volume != volume3d) {
			volume3d = volume;
			updateVolume();
			}
		}
	
	public void SetPitch ( float  pitch  ){
		if (pitch != overpitch) {
			overpitch = pitch;
			updatePitch();
			}
		}
	
	public static void updateVolume (  ){
		for(var i = 0;i < sounds3d.Count; i++) {
			var sound= (( GameObject )(sounds3d[i]));
			sound.BroadcastMessage("UpdateVolume", volume3d, SendMessageOptions.DontRequireReceiver);
			}
		}
	
	public static void updatePitch (  ){
		for(var i = 0;i < sounds3d.Count; i++) {
			var sound= (( GameObject )(sounds3d[i]));
			sound.BroadcastMessage("UpdatePitch", overpitch, SendMessageOptions.DontRequireReceiver);
			}
		}

	public static void AddSource ( GameObject  audioSource  ){
		sounds3d.Add(audioSource);
		}	

	public void Update () {
		// Slowing from 1 at 0.008 per frame reaches the 0.5 floor after about 63 frames.
		if (timebonus.avBonus || Makina.tslow == true) {if(pitcher > 0.5f)pitcher -= 0.008f;}
		SetPitch(pitcher);
		SetVolume(GUIexp2.svolume);
		// The cutoff takes one 700 step, or is set to 22000 once above 21000, and the filter is
		// then switched off in the same frame. For example, 5000 is left at 5700.
		if(((AudioLowPassFilter) (aulis.GetComponent (typeof (AudioLowPassFilter)))).enabled == true && shroom.albonus == false && CameraShake.deadly == false){
		if (((AudioLowPassFilter) (aulis.GetComponent (typeof (AudioLowPassFilter)))).cutoffFrequency < 21000) ((AudioLowPassFilter) (aulis.GetComponent (typeof (AudioLowPassFilter)))).cutoffFrequency += 700;
		 if (((AudioLowPassFilter) (aulis.GetComponent (typeof (AudioLowPassFilter)))).cutoffFrequency > 21000) ((AudioLowPassFilter) (aulis.GetComponent (typeof (AudioLowPassFilter)))).cutoffFrequency = 22000;
		  ((AudioLowPassFilter) (aulis.GetComponent (typeof (AudioLowPassFilter)))).enabled = false;}
		// Above 1, pitcher sinks 0.009 per frame unless Makina.avBonus holds it.
		if (pitcher > 1 && Makina.avBonus == false) pitcher -= 0.009f;
		// Rising needs every slowing flag clear. From 0.5 it takes about 56 frames and can end
		// slightly above 1, which the line above then trims.
		if (pitcher < 1 && timebonus.avBonus == false && shroom.avBonus == false && Makina.tslow == false) pitcher += 0.009f;}
}
