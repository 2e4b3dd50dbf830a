/*
 * Controls the player body's downward fall and a shared energy pool, brake, spent by five
 * abilities: braking, a rocket dash, time slowdown, a shield and an alchemy effect. Each ability
 * checks its own badger flag and remaining energy, drains brake, and sets slow, which OnGUI clears
 * and FixedUpdate reads to decide whether energy regenerates. Abilities fire from the space key,
 * touches, a held on-screen button, or microphone loudness in VR mode. FixedUpdate also runs timed
 * bonuses: the super rocket, unlimited energy and boosted regeneration, each counting down its own
 * static duration.
 */
using UnityEngine;

[System.Serializable]
public class Makina : MonoBehaviour
{
	/// <summary>
	/// Super-rocket time left, drained at 12.5 per scaled second while avBonus is set.
	/// </summary>
	[System.NonSerialized]
	public static float durationLeft;
	/// <summary>
	/// Energy pool spent by the abilities; filled to maxenergy in Start and capped at it each
	/// physics step.
	/// </summary>
	[System.NonSerialized]
	public static float brake = 100;
	/// <summary>
	/// Base vertical force, kept no higher than DeusExExp.speedlimitpub before use.
	/// </summary>
	public float dSpeed = -4;
	public float dSpeedtr;
	public float bonus = -35f;
	[System.NonSerialized]
	public static bool avBonus = false;
	/// <summary>
	/// Multiplier on fall force and speed limit: 1 while regenerating normally, 0.5 while braking,
	/// 1.45 while regenerating during the super rocket.
	/// </summary>
	public float unbonus = 1;
	[System.NonSerialized]
	public static float durLeft;
	[System.NonSerialized]
	public static bool unenergy = false;
	[System.NonSerialized]
	public static bool notunenergy = false;
	[System.NonSerialized]
	public static float notdurLeft;
	/// <summary>
	/// Set to 1 + energy when an ability fires and back to energy when regenerating.
	/// </summary>
	public int buttonstate = 0;
	[System.NonSerialized]
	public static float accelcd;
	[System.NonSerialized]
	public static float rocktime = 0.9f;
	public int energy;
	public bool slow;

	public GameObject rocketup;
	public GameObject energyup;
	public GameObject FireEffect;
	public GameObject partenergy;
	[System.NonSerialized]
	public static float velo;
	[System.NonSerialized]
	public static bool slowingdown = false;
	[System.NonSerialized]
	public static int maxenergy;
	public float eregen;

	public GameObject tate;
	[System.NonSerialized]
	public static Vector3 MenPos;
	[System.NonSerialized]
	public static bool tslow;
	public Vector3 velopause;
	public float speedgrowth = 15f;
	private bool cam;
	[System.NonSerialized]
	public static bool shield = false;
	private float ms;
	[System.NonSerialized]
	public static float regen;
	public float speedlimit;
	public float Cooldown;
	[System.NonSerialized]
	public static bool avBonusUp = false;

	public Rigidbody Body;
	public GameObject FXTIMEWARPTalisman;
	public GameObject FXGOLDTalisman;
	public GameObject FXFIRETalisman;
	public float MicLoudnessAdd = 0.1f;
	public bool MicAvailible = false;
	[System.NonSerialized]
	public static float MicLoudnessToUsePower = 0.2f;
    
    public virtual void Awake ()
	{
		// Higher sensitivity lowers the extra mic threshold: SensMic 0 gives 0.12, SensMic 4 gives
		// 0.02, added to MicLoudnessToUsePower.
		float MicLoudnessUsedNow = PlayerPrefs.GetFloat("SensMic");
		MicAvailible = true;
		MicLoudnessAdd = (1.2f - MicLoudnessUsedNow * 0.25f)*0.1f;
	}
    
	public virtual void slowing ()
	{
		// Blocked during the super rocket; halving unbonus halves both the downward force and the
		// speed limit.
		if ((badger.brea) && (!Makina.avBonus) && (brake > 1)) {
			buttonstate = 1 + energy;
			unbonus = 0.5f;
			brake -= 20*Time.deltaTime;
			slow = true;
			bonus += 0.2f*Time.deltaTime;
			slowingdown = true;
		}
	}
	
	public virtual void Accel ()
	{
		// Needs more than 41 energy so the flat 40 cost leaves over 1; the 2-second cooldown
		// blocks repeats.
		if ((badger.brocket == 1) && (brake > 41) && (!(accelcd > 0))) {
			buttonstate = 1 + energy;
			accelcd = 2f;
			brake -= 40;
			Vector3 velocity = ((Rigidbody)GetComponent(typeof(Rigidbody))).velocity;
			// Subtracting 100 from vertical velocity gives an instant downward jump, independent
			// of frame time.
			velocity.y -= 100;
			((Rigidbody)GetComponent(typeof(Rigidbody))).velocity = velocity;
			slowingdown = true;
			((ParticleSystem)FXFIRETalisman.GetComponent(typeof(ParticleSystem))).Play();
			slow = true;
		}
	}
	
	public virtual void slowtime ()
	{
		if ((badger.bslowmo == 1) && (brake > 0.1f)) {
			buttonstate = 1 + energy;
			brake -= 32*Time.deltaTime;
			// Without an active time bonus, slows the game to three quarters of timebonus.deftime;
			// with one, extends that bonus instead.
			if (!(timebonus.avBonus)) Time.timeScale = timebonus.deftime*0.75f;
			if (timebonus.avBonus) timebonus.durLeft += Time.deltaTime*18;
			tslow = true;
			((ParticleSystem)FXTIMEWARPTalisman.GetComponent(typeof(ParticleSystem))).Play();
			slow = true;
		}
	}
	
	public virtual void Guard ()
	{
		if ((badger.bshield == 1) && (brake > 0.1f)) {
			buttonstate = 1 + energy;
			brake -= 32*Time.deltaTime;
			slowingdown = true;
			slow = true;
			// OnGUI clears shield again on a later pass unless an ability has set slow meanwhile.
			shield = true;
		}
	}
	
	public virtual void Alchemist ()
	{
		if ((badger.balche == 1) && (brake > 0.1f)) {
			Magnet.Alche = true;
			buttonstate = 1 + energy;
			brake -= 64*Time.deltaTime;
			slowingdown = true;
			((ParticleSystem)FXGOLDTalisman.GetComponent(typeof(ParticleSystem))).Play();
			slow = true;
		}
	}
	
	public virtual void Re ()
	{
		// Resets the base force to -3, not the field default of -4, and drops the shield.
		dSpeed = -3;
		shield = false;
	}
	
	public virtual void Start ()
	{
		FireEffect = GameObject.Find("FX-FIRE");
		accelcd = 0;
		rocktime = 0.9f;
		// Each upgrade count adds capacity: one of each gives 100 + 75 + 50 + 25 = 250.
		maxenergy = 100 + ((badger.benergy75 * 75) + (badger.benergycap50 * 50) + (badger.benergy25 *25));
		Body = this.GetComponent<Rigidbody>();
		// Regeneration per second from upgrades plus the static regen; with no upgrades and regen
		// 0 it is 0 and brake never refills.
		eregen = (1*(badger.benergy75*0.75f+badger.benergy25*0.25f+badger.benergyregen50*0.5f))+regen;
		brake = maxenergy;
	}
	
	public virtual void FixedUpdate ()
	{
		MenPos = this.transform.position;
		// slow is true only if an ability or the rocket cooldown set it; otherwise the gold and
		// time-warp effects stop.
		if (!(slow)) {
			((ParticleSystem)FXGOLDTalisman.GetComponent(typeof(ParticleSystem))).Stop();
			((ParticleSystem)FXTIMEWARPTalisman.GetComponent(typeof(ParticleSystem))).Stop();
		}
		if ((accelcd > 0)) {
			accelcd -= Time.deltaTime;
			slow = true;
		}
		// After a loud mic input sets Cooldown to 1, abilities keep firing each step until it
		// falls to 0.1, roughly 0.9 seconds.
		if ((Cooldown > 0.1f)) {
			Cooldown -= Time.deltaTime;
			slowtime();
			slowing();
			Accel();
			Alchemist();
			Guard();
		}
		if (!(GUIexp2.paused)) {
			velo = Body.velocity.y;
			// velocity speed
			if (((Options.VR) && (MicAvailible)) && (!(MicControl.loudness <= MicLoudnessToUsePower + MicLoudnessAdd))) {
				if ((!(Cooldown >= 0.1f))) {
					Cooldown = 1f;
					slowtime();
					slowing();
					Accel();
					Alchemist();
					Guard();
				}
			}
			// Example: dSpeed -4 and unbonus 1 give a limit of -40 and a force of -4, applied only
			// while vertical velocity is above -40.
			if ((dSpeed > DeusExExp.speedlimitpub)) dSpeed = DeusExExp.speedlimitpub;
			speedlimit = dSpeed*10*unbonus;
			dSpeedtr = dSpeed*unbonus;
			if ((!(speedlimit >= Body.velocity.y))) {
				Body.AddForce(0, dSpeedtr, 0, ForceMode.Force);
			}
		}
		//super rocket
		if ((avBonus) && (!(GUIexp2.paused))) {
			GUIexp2.bonustype = 5;
			// Drain uses scaled time, and timeScale is itself capped at rocktime on the next
			// lines.
			durationLeft -= Time.deltaTime*12.5f;
			if ((VolumeM.pitcher < 1.1f)) VolumeM.pitcher += 0.02f;
			if ((Time.timeScale > rocktime)) Time.timeScale = rocktime;
			if (!(avBonusUp)) {
				if (!(((ParticleSystem)FireEffect.GetComponent(typeof(ParticleSystem))).isPlaying)) ((ParticleSystem)FireEffect.GetComponent(typeof(ParticleSystem))).Play();
			} else {
				if (!(((ParticleSystem)rocketup.GetComponent(typeof(ParticleSystem))).isPlaying)) ((ParticleSystem)rocketup.GetComponent(typeof(ParticleSystem))).Play();
			}
			shroom.times -= Time.deltaTime;
			//bonus score
			if (shroom.times < 0) {
				shroom.times = 1;
				shroom.timess++;
				ScorebabyEX.trueScore += shroom.timess*60*ScorebabyEX.bonus;
				ScorebabyEX.perScore = (int)(ScorebabyEX.perScore + shroom.timess*60*ScorebabyEX.bonus);
			}
			// Ending the rocket restores the default time scale, stops both rocket effects and
			// mutes the camera audio.
			if (durationLeft < 0.1f) {
				avBonus = false;
				avBonusUp = false;
				durationLeft = 0;
				Time.timeScale = timebonus.deftime;
				((ParticleSystem)FireEffect.GetComponent(typeof(ParticleSystem))).Stop();
				((ParticleSystem)rocketup.GetComponent(typeof(ParticleSystem))).Stop();
				shroom.timess = 1;
				((AudioSource)camerara.Self.Myself.GetComponent(typeof(AudioSource))).mute = true;
			}
		}
		// Without space held, energy regenerates only if no ability set slow, so touch or button
		// use also pauses regeneration.
		if ((Input.GetKey("space")) && (brake > 0.1f)) {
			slowtime();
			slowing();
			Accel();
			Alchemist();
			Guard();
		} else {
			if ((brake <= maxenergy) && (!(avBonus)) && (!(slow))) {
				brake += eregen*Time.deltaTime*1;
				buttonstate = 0 + energy;
				unbonus = 1;
				slowingdown = false;
			}
			// During the super rocket, energy refills even while abilities are in use.
			if ((brake <= maxenergy) && (avBonus)) { 
				brake = brake + eregen*Time.deltaTime;
				unbonus = 1.45f;
			}
		}
		// While unenergy is set, brake is pinned at maximum for the whole bonus.
		if ((brake > maxenergy) || (unenergy)) brake = maxenergy;
		// unlimited
		if (unenergy) {
			durLeft -= Time.deltaTime*8;
			// energy 3 makes buttonstate 4 whenever an ability fires.
			energy = 3;
			GUIexp2.bonustype = 2;
			if (!(((ParticleSystem)energyup.GetComponent(typeof(ParticleSystem))).isPlaying)) ((ParticleSystem)energyup.GetComponent(typeof(ParticleSystem))).Play();
			if (durLeft < 0.1f) {
				unenergy = false;
				energy = 0;
				((ParticleSystem)energyup.GetComponent(typeof(ParticleSystem))).Stop();
				durLeft = 0;
			}
		}
		if (notunenergy) {
			notdurLeft -= Time.deltaTime*8;
			// Recomputed each step so any change to the static regen applies at once; at the end
			// regen is cleared and the base rate restored.
			eregen = (1*(badger.benergy75*0.75f+badger.benergy25*0.25f+badger.benergyregen50*0.5f))+regen;
			GUIexp2.bonustype = 2;
			if (!(((ParticleSystem)partenergy.GetComponent(typeof(ParticleSystem))).isPlaying)) ((ParticleSystem)partenergy.GetComponent(typeof(ParticleSystem))).Play();
			if (notdurLeft < 0.1f) {
				((ParticleSystem)partenergy.GetComponent(typeof(ParticleSystem))).Stop();
				regen = 0;
				notunenergy = false;
				notdurLeft = 0;
				eregen = (1*(badger.benergy75*0.75f+badger.benergy25*0.25f+badger.benergyregen50*0.5f))+regen;
			}
		}
		// Control type 1 needs two or more fingers; type 0 reacts to any touch.
		if ((iphone2.CT == 1) && (Input.touchCount > 1) && (brake > 0.1f)) {
			Accel();
			Alchemist();
			slowtime();
			slowing();
			Guard();
		}
		if ((iphone2.CT == 0) && (Input.touchCount > 0) && (brake > 0.1f)) {
			Accel();
			Alchemist();
			slowtime();
			slowing();
			Guard();
		}
	}
	
	public virtual void OnGUI ()
	{
		if (!(Mortis.dead)) {
			// The hide and shield reset read slow before it is cleared, and are skipped while
			// shroom.sbonus is set.
			tslow = false;
			if ((!(shroom.sbonus))) {
				if ((!(slow))) {
					tate.SetActive(false);
					shield = false;
				}
			}
			slow = false;
			// An invisible 136-pixel square near the bottom left acts while held, but only when
			// badger.brea is set.
			if ((GUI.RepeatButton(new Rect(50, Screen.height - 180, 136, 136), string.Empty, GUIStyle.none))) {
				if ((badger.brea)) {
					if ((brake > 0.1f)) {
						slowing();
						Accel();
						slowtime();
						Alchemist();
						Guard();
						slow = true;
					}
				}
			}
		}
	}
	
	public virtual void stop ()
	{
		// Saves velocity for unstop to restore; a second stop before unstop would save zero.
		velopause = ((Rigidbody)GetComponent(typeof(Rigidbody))).velocity;
		((Rigidbody)GetComponent(typeof(Rigidbody))).velocity = new Vector3(0, 0, 0);
	}
	
	public virtual void unstop ()
	{
		((Rigidbody)GetComponent(typeof(Rigidbody))).velocity = velopause;
	}
}
