using UnityEngine;
 
[RequireComponent(typeof (AudioSource))]
public class MicControl : MonoBehaviour
{
 
	[HideInInspector]
	public bool SelectIngame = false;   			// Choose device ingame
	[HideInInspector]
	public bool ThreeD = false;							// 3D Sound
	[HideInInspector]
	public float VolumeFallOff  =1;					// Volume falloff over distance
	[HideInInspector]
	public float PanThreshold = 1;  						// Distance over which pan is applied fully
 
	public Devices1 InputDevice;  // Select Default in inputs at beginning of play (Used if SelectIngame = false)
	string selectedDevice;
		
	public Transform audioListener; 						// Audiolistener has to move with camera (>as child<)
	
	public AudioSource audioSource;
	public float amountSamples = 12;  					// Reduces/Generates Samples
 
	[System.NonSerialized]public static float loudness;							// Loudness Value
	public float sensitivity = 0.40f;  					// Microphone sensitivity
	public float sourceVolume = 100;						// Volume of the particular audiosource == microphone
 
	int minFreq;
	public int maxFreq = 44100; 						// Max Frequency of Mic
		
	[HideInInspector]
	public bool Mute = true;											// Mute all sounds
		
	[HideInInspector]
	public bool debug;										// Debug writes messages in the console
	[HideInInspector]
	public bool ShowDeviceName;							// Shows all device names in the console at start
 
	bool micSelected = false;								// Mic selected by player
	bool recording = true;											// Mic recording
	
	float ListenerDistance;									// Distance between audiosource (mic) and listener
	Vector3 ListenerPosition;								// Position of listener (distance doesn't consider y-axis)

	private bool focused;

	private bool Initialised;								// Mic has been initialised (GameObject Active(True))						
	
	private int position = 0;
	private int sampleRate;
	private float frequency = 440;
	
	#region INITIALISATION
	// Start is called before the first frame update
	public virtual void Start () 
	{
		// The object stays active only in VR mode, so no microphone is opened outside VR; the else
		// branch repeats the deactivation.
		this.gameObject.SetActive (Options.VR);
		if (Options.VR) {
			Initialised = true; 
			// The microphone is opened, closed and opened again; the second start begins from a
			// freshly ended device.
			InitMic ();
			Initialised = false;
			StopMicrophone ();
			InitMic ();
			Initialised = true;
		} else
			this.gameObject.SetActive (false);

	}
 
	// ********** INIT THE MICROPHONE **********
	void InitMic ()
	{ 
		if (audioSource == null) {
			audioSource = (AudioSource)transform.GetComponent (typeof(AudioSource));
		}
		 
		int counter = 0; //amount of mic devices

		// With no devices connected nothing is set up, selectedDevice stays unset and
		// GetDataStream returns 0.
		if (Microphone.devices.Length > 0) { // if there is an microphone connected
			foreach (string device in Microphone.devices) {
				counter ++;
				if (ShowDeviceName)
					Debug.Log ("Devices number " + counter + " Name" + "=" + device);
			}
			
			// Slots one and two only log when the device is missing and carry on to
			// Microphone.Start; slots three to six return early instead.
			if (SelectIngame == false) {
				if (InputDevice == Devices1.DefaultDevice1) {
					if (counter >= 1)
						selectedDevice = Microphone.devices [0].ToString ();
					else
						Debug.LogError ("No device detected on this slot. Check input connection");
				}
				if (InputDevice == Devices1.Second1) {
					if (counter >= 2)
						selectedDevice = Microphone.devices [1].ToString ();
					else
						Debug.LogError ("No device detected on this slot. Check input connection");
				}
				if (InputDevice == Devices1.Third1) {
					if (counter >= 3)
						selectedDevice = Microphone.devices [2].ToString ();
					else {
						Debug.LogError ("No device detected on this slot. Check input connection");
						return;
					}
				}
				if (InputDevice == Devices1.Fourth1) {
					if (counter >= 4)
						selectedDevice = Microphone.devices [3].ToString ();
					else {
						Debug.LogError ("No device detected on this slot. Check input connection");
						return;
					}
				}
				if (InputDevice == Devices1.Fifth1) {
					if (counter >= 5)
						selectedDevice = Microphone.devices [4].ToString ();
					else {
						Debug.LogError ("No device detected on this slot. Check input connection");
						return;
					}
				}
				if (InputDevice == Devices1.Sixth1) {
					if (counter >= 6)
						selectedDevice = Microphone.devices [5].ToString ();
					else {
						Debug.LogError ("No device detected on this slot. Check input connection");
						return;
					}
				}
			}
			
			
			// Sets the AudioSource settings - Changing of some options might cause distraction or Feedbackloops
			// Using AudioSource gives you the opportunity to play the sample mic data to e.g. check latency or allow the player to enhance the sound by pitch or delay etc.
			GetComponent<AudioSource>().clip = Microphone.Start(selectedDevice, true, 10, maxFreq);
			GetComponent<AudioSource>().loop = true; // Set the AudioClip to loop
			GetComponent<AudioSource>().mute = Mute; // mute audio file sample because there is no need to play own audioclip ("the audio clip" of the microphone - this is just for analyzing)
						
			// WaitForLatency
			while (!(Microphone.GetPosition(selectedDevice) > 0)) { // if there are samples available	
				if (debug)	Debug.Log("Awaiting connection");
			}
			if (debug) Debug.Log("Connected");
				
			GetComponent<AudioSource>().Play(); // Play the audio source!
			recording = true;

		}
	} // ********** END OF INIT MIC **********
 
	// ********** START MICROPHONE **********
	public virtual void StartMicrophone() {
		// Reuses whatever selectedDevice and maxFreq hold at the moment of the call, so GetMicCaps
		// should run first when the device changes.
		GetComponent<AudioSource>().clip = Microphone.Start(selectedDevice, true, 10, maxFreq);
		// WaitForLatency
		while (!(Microphone.GetPosition(selectedDevice) > 0)) {} // if there are samples available
		GetComponent<AudioSource>().Play();
	}
	// ********** END OF START MIC **********
 
 
	// ********** STOP MIC **********
	public virtual void StopMicrophone(){
		GetComponent<AudioSource>().Stop();
		Microphone.End(selectedDevice);
	}
	// ********** END OF STOP MIC **********
 	
	// ********** GET MIC CAPABILITIES **********
	public virtual void GetMicCaps(){
		Microphone.GetDeviceCaps(selectedDevice, out minFreq, out maxFreq);//Gets the frequency of the device
		// A device reporting 0 for both limits falls back to 44100 Hz, so Microphone.Start is
		// never handed a zero rate.
		if ((minFreq + maxFreq) == 0) //These 2 lines of code are mainly for windows computers 
			maxFreq = 44100;
	}
	// ********** END OF GET MIC CAPS **********

	// ********** SHOW MIC LIST ON GUI TO CHANGE INPUT ON RUNTIME **********
	public virtual void MicDeviceGUI(float left, float top, float width, float height, float buttonSpaceTop, float buttonSpaceLeft) {
		// Buttons are drawn only while there are two or more devices and none has been picked yet;
		// a click restarts recording on the chosen device.
		if (Microphone.devices.Length > 1 && micSelected == false) {
			for (int i = 0; i < Microphone.devices.Length; i++) {
				if (GUI.Button (new Rect (left + buttonSpaceLeft * i, top + buttonSpaceTop * i, width, height), Microphone.devices [i].ToString())) {
					StopMicrophone ();
					selectedDevice = Microphone.devices [i].ToString ();
					GetMicCaps ();
					StartMicrophone ();
					micSelected = true;
				}
			}
		}
		// With a single device it is picked automatically; with none there is nothing to pick.
		if (Microphone.devices.Length == 1 && micSelected == false) {
			selectedDevice = Microphone.devices [0].ToString ();
			GetMicCaps ();
			micSelected = true;
		}
	}
	#endregion
	
	// FixedUpdate is called for physic effects
	public virtual void 
FixedUpdate () 
	{
		// Example: average sample 0.05, sensitivity 0.4, sourceVolume 100 gives 0.05 * 0.4 * 10 =
		// 0.2.
		loudness = GetDataStream () * sensitivity * (sourceVolume / 10);	// Sets the loudness value
	}

	// ********** GET ALL DATA INFORMATION **********
	// GetDataStream = analyzes Inputs of Mic (creates InputArray)
	public virtual float GetDataStream() {
		// Reads the newest samples of the microphone's clip, not the AudioSource output, which is
		// silent while the source is muted.
		if (Microphone.IsRecording (selectedDevice)) { // if Mic recording
			// amountSamples is truncated to an int for the buffer size but divides as a float, so
			// a fractional value skews the mean.
			float[] dataStream = new float[(int)amountSamples];
			float a = 0;
			int offset = Microphone.GetPosition (selectedDevice) - dataStream.Length;
			((AudioSource)GetComponent (typeof(AudioSource))).clip.GetData (dataStream, offset > 0 ? offset : 0); // fill array with mic infos
			foreach (float s in dataStream) {
				a += Mathf.Abs (s); // a is all samples added
			}

			return a / amountSamples; // return the loudness div by quality
		} else
			return 0;
	}

	#region AudioControl - Makes the audiosource work like a microphone
	// ********** AUDIO TEST METHODS **********
	public virtual void OnAudioRead(float[] data)
	{
		for(int i = 0; i < data.Length; i++)
		{
			// Produces a square wave at frequency Hz: the sign of a sine stepped one sample at a
			// time through position.
			data[i] = Mathf.Sign(Mathf.Sin(2 * Mathf.PI * frequency * position / sampleRate));
			position++;
		}
	}
	public virtual void OnAudioSetPosition(int newPosition)
	{
		position = newPosition;
	}
	// ********** END OF AUDIO TEST MAIN METHODS **********
	#endregion
	#region Check Focus
	public virtual void OnApplicationFocus(bool focus) {
		focused = focus;
	}
 	
	public virtual void OnApplicationPause(bool focus) {
		focused = focus;
	}
	#endregion
}
