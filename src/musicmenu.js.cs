/*
 * Plays a random clip from myMusic whenever the source stops, scaling the source's starting volume
 * by the Options.M music setting.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class musicmenu : MonoBehaviour
{
	public AudioClip[] myMusic;
	public float startVol;
	public float volumemus;
	
	public float startPit;
	
	 public Options Options;
	 
	public virtual void Start ()
	{
		// startVol keeps the source's starting volume, so the final volume is Options.M times it:
		// M of 0.5 with a starting 0.8 gives 0.4. The direct write after SetVolume covers M equal
		// to 0, which SetVolume skips because volumemus also starts at 0.
		startVol = ( ( AudioSource ) GetComponent(typeof(AudioSource))).volume;
    	// громкость музыки равна громкости в настройках
    	SetVolume(Options.M);
		( ( AudioSource ) GetComponent(typeof(AudioSource))).volume = volumemus * startVol;
		//Vol меняется вместе со значением slidera
		//Громкость музыки пересчитывается
	}
	
	public virtual void Update ()
	{
		
		if (!( ( AudioSource ) GetComponent(typeof(AudioSource))).isPlaying)
			playRandomMusic();
		// если громкость поменялась в options - записать
		SetVolume(Options.M);
	}
	
	public virtual void playRandomMusic ()
	{
		( ( AudioSource ) GetComponent(typeof(AudioSource))).clip = myMusic[Random.Range(0, myMusic.Length)];
		( ( AudioSource ) GetComponent(typeof(AudioSource))).Play();
	}
	
	public virtual void SetVolume (float volume)
	{
		if (volume != volumemus)
		{
			volumemus = volume;
			( ( AudioSource ) GetComponent(typeof(AudioSource))).volume = volumemus * startVol;
		}
	}
}
