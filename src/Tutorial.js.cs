/*
 * Runs the new tutorial while GameLoad.tutorial is set, branching each frame on Options.Ctype:
 * gyro mode waits for a tap, mode 2 calibrates the gyro and microphone, and touch mode plays
 * briefly. The gyro and mode 2 paths freeze time and end through TutOff, which clears the tutorial
 * flag, calls iphone2.Self.Calib and hides this object after 24 frames. The touch path ends
 * through Tut after 300 frames.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorial : MonoBehaviour
{
	// Новый обучающий скрипт с анимациями

	public GameObject tmainobj;
	// tutorial object and script with animation
	public Animator tmainobjectanim;
	public int counter;

	public float _magnitude ;
	public float cspeed;
	public GameObject calibration;
	public Animator caliOff;


	public Tutorial ()
	{
		_magnitude = 0.2f;
		cspeed = 1f;
	}
	
	public virtual void Start ()
	{
		tmainobjectanim = (Animator) tmainobj.GetComponent("Animator");
		counter = 0;
		Debug.Log( Options.Ctype );
	}
	
	public virtual void Update ()
	{
		
		// запуск анимации
		if (GameLoad.tutorial)
		{
			if (Options.Ctype == 0) //обучение по гиростабилизации
			{
				Time.timeScale = 0.0f;
				tmainobjectanim.Play("TutorialNew-Gyro");
				
				if(Input.GetMouseButtonDown(0))
				{
					// Only the first tap starts TutOff; later taps just raise counter.
					counter ++;
					if (counter == 1)
						StartCoroutine( TutOff() );
				}
			}
			
			//Если виртуальная реальность
			//анализ громкости микрофона
			//тот же самый обучающий скрипт
			if (Options.Ctype == 2)
			{
				Time.timeScale = 0.0f;
				caliOff.Play("VRCalibration-On");
				
				StartCoroutine( SoundCalibration() );
				
				// A rotation rate at or above _magnitude resets the scale to 7. Otherwise the
				// scale shrinks by 0.05*cspeed per axis each frame, so with cspeed 1 a still
				// device passes below 0.1 after 139 frames.
				if (Input.gyro.rotationRate.magnitude >= _magnitude)
					calibration.transform.localScale = new Vector3(7, 7, 7);
				else 
					calibration.transform.localScale -= new Vector3 (0.05f*cspeed, 0.05f*cspeed, 0.05f*cspeed);
				
				if (calibration.transform.localScale.x < 0.1f)
					StartCoroutine( TutOff() );
			}
			if (Options.Ctype == 1)
			{
				GameLoad.game = true;
				tmainobjectanim.Play("TutorialNew-Touch");
				StartCoroutine( Tut() );
			}
		}
	}
		
	public virtual IEnumerator SoundCalibration ()
	{
		// Keeps the highest microphone loudness seen during the tutorial as Makina's threshold.
		while(GameLoad.tutorial)
		{	
			if (MicControl.loudness > Makina.MicLoudnessToUsePower )
				Makina.MicLoudnessToUsePower = MicControl.loudness;
			
			yield return null;
		}
	}
	
	public virtual IEnumerator TutOff ()
	{
		// сброс нулевой точки
		GameLoad.tutorial = false;
		iphone2.Self.Calib();

		tmainobjectanim.Play("TutorialNew-GyroDisappear");			
		GameLoad.game = true;
		Time.timeScale = 0.0f;
		int i = 0;
		while(i < 24)
		{
			i ++;
			
			yield return null;
		}
		
		gameObject.SetActive(false);
		
		if (Options.VR )
		{
			Time.timeScale = 1;
			caliOff.Play("VRCalibration-Disappear");
		}
	}
		
	public virtual IEnumerator Tut ()
	{
		int j = 0;
		while(j < 300)
		{
			j ++;
			
			yield return null;
		}
		GameLoad.tutorial = false;	
		gameObject.SetActive(false);
	}
}
