/*
 * Drives the in-run interface: each frame it gathers score, brake state and remaining bonus time
 * from other scripts and forwards them to GuiVR.Self, and it handles resuming after a pause or
 * while afterlife is set. Awake publishes the instance through Self and picks VR or flat cameras.
 * Start chooses which brake icon pair to show, fetches animators and places the pause and pivot
 * objects from the screen size. The upgrade panel runs from UpgradeCall, which records UpWait, to
 * UpgradesBuy, which spends gold on that slot and saves it to PlayerPrefs.
 */
using UnityEngine;


[System.Serializable]
public partial class GUIexp2 : MonoBehaviour
{
	public GameObject normalactive;
	public GameObject gloriouspivot;
	public GameObject normalinactive;
	
	public GameObject speedactive;
	public GameObject speedinactive;
	
	public GameObject shieldactive;
	public GameObject shieldinactive;
	
	public GameObject alcheactive;
	public GameObject alcheinactive;
	
	public GameObject timeactive;
	public GameObject timeinactive;
	public GameObject[] xObj = new GameObject[10];
	public Texture2D pausetexture;
	public Transform gold;
	
	public GameObject[] lifearr = new GameObject[5];
	public Animator[] lifeanim = new Animator[5];
	public Animator animgold; 
	public Animator animscore; 
	public GameObject unlife1;
	public GameObject unlife2;
	public GameObject unlife3;
	public GameObject unlife4;
	public GameObject unlife5;
	public GameObject flag;
	public Transform pause;
	public bool textenabled = false;
	public GameObject breakes;
	public GameObject breakesOn;
	public GameObject breakesUn;
	public GameObject breakesUnOn;
	public GameObject breakesBar;
	public GameObject xbar;
	public int tempM = 0;
	public Animator pauseanimator; 
	public Transform bonusBar;
	public float breake = 0;
	
	public static int coinsession;
	
	/// <summary>
	/// Screen width and height in pixels, captured once in Start and used to place the pause and
	/// pivot objects.
	/// </summary>
	public static float RW;
	public static float RH;
	
	public Transform pauseback;
	
	public GUIStyle gspm;
	public GUIStyle gspr;
	public GUIStyle gspb;
	
	public float pausetime = 10;
	
	
	public GameObject target;
	
	public int btype;
	
	public int coins;
	
	public GameObject[] bonuicons = new GameObject[8];
	
	public timeflow timeflow;
	
	public int size = 0;
	public int lifes;
	
	public Material sMaterial;
	
	public Material guiMaterial; 
	
	public Material bMaterial; 

	public int score;
	public int scoreM;
	
	public int Bstate;
	
	/// <summary>
	/// Update resets this to 0 once the summed bonus time drops below 1; any difference from btype
	/// triggers BonusFollow.
	/// </summary>
	public static int bonustype;
	public static bool paused;
	
	public float sDuration;
	
	public int bDuration;
	public float duration;
	
	
	public Transform pause1;
	public Transform pause2;
	public Transform pause3;
	
	/// <summary>
	/// While above zero, Update calls CountDown each frame; CountDown sets it back to 0 once the
	/// pause animator reaches Pause-Off.
	/// </summary>
	public int count = 0;
	
	public float scalecount = 1.3f;
	
	public float def;
	public float defB;
	public float defH;
	public float defHB;
	
	public Makina Makina;
	
	public GameObject goldobject;
	public GameObject scoreobject;
	
	public static float svolume;
	public static float mvolume;
	
	public GameObject right;
	public GameObject rightact;
	public GameObject middle;
	public GameObject middleact;
	public GameObject left;
	public GameObject leftact;
	
	public Ray ray;
	public Animator topnumanim;
	
	public GameObject topnumtext;
	
	public GameObject[] topnums = new GameObject[11];
	
	public GameObject pauseobj;
	
	public GameObject topnum;
	
	public GameObject pausecamera;
	
	public GameObject textlucky;
	public GameObject textcoins;

	public GameObject[] pauseuptext = new GameObject[8];
	
	public GameObject piccoins;
	
	public GameObject[] PauseUpButtonsOn = new GameObject[8];
	public GameObject[] PauseUpButtonsOff = new GameObject[8];
	
	public GameObject bonusstatusobj;
	
	public Animator bonusstatusanim;
	
	public GameObject interfacecamera;
	
	public GameObject VRcamera1;
	public GameObject VRcamera2;
	
	
	/// <summary>
	/// While set, Update calls CountUp every frame until CountAnimator reaches its Off state, which
	/// clears it.
	/// </summary>
	public static bool afterlife;
	
	public GameObject goldoptions;
	
	public GameObject[] UpgradesObj = new GameObject[8];
	
	/// <summary>
	/// Slot chosen by UpgradeCall; UpgradesBuy credits and enables this slot, so UpgradeCall must
	/// run first.
	/// </summary>
	public int UpWait;
	
	public GameObject BonusObj;
	
	public Animator BonusAnim;
	
	/// <summary>
	/// Static handle set in Awake so code without a reference can reach this component; a later
	/// instance overwrites it.
	/// </summary>
	public static GUIexp2 Self;
	
	public RaycastHit hit;
	
	public bool drag;
	
	public void Awake()
	{
		Self = this;
		
		// Exactly one camera setup is active: both VR cameras, or the flat interface camera.
		if(!Options.VR)
		{
			VRcamera1.SetActive(false);
			VRcamera2.SetActive(false);
			interfacecamera.SetActive(true);
		}
		
		else
		{
			VRcamera1.SetActive(true);
			VRcamera2.SetActive(true);
			interfacecamera.SetActive(false);
		}
		
	
	
	}
	
	/// <summary>
	/// Resumes only once the pause animator has reached Pause-Off: restores normal time scale and
	/// speed, unstops Makina and recalibrates input.
	/// </summary>
	public void CountDown()
	{
		if(pauseanimator.GetCurrentAnimatorStateInfo(0).IsName("Pause-Off"))
		{
			paused = false; 
			Time.timeScale = 1;
			count = 0;
			timeflow.tempspeed = 1;
			Makina.unstop();
			iphone2.Self.Calib();
		}
	}
	
	/// <summary>
	/// Same resume steps as CountDown, gated on CountAnimator reaching Off, and also clears
	/// afterlife so Update stops calling it.
	/// </summary>
	public void CountUp()
	{
		if(CountAnimator.GetCurrentAnimatorStateInfo(0).IsName("Off"))
		{
			paused = false;
			afterlife = false;
			Time.timeScale = 1;
			count = 0;
			timeflow.tempspeed = 1;
			Makina.unstop();
			iphone2.Self.Calib();
		}
	
	}
	
	/// <summary>
	/// Forwards to GuiVR.Self; this and the following life and score helpers write no fields of
	/// their own.
	/// </summary>
	public void MaxLive()

			{GuiVR.Self.MaxLive(collision.maxLives);}



	public void Lives(int lifess)
	{
		GuiVR.Self.Lives(lifess);
	}
	
	public void living()
	{GuiVR.Self.Lives(collision.lifes);}
	
	public void LiRe()
	{
		living();
	}
	
	public void LiPlu(int li)
	{
		Lives(li);
	}

	public void Multiply ()
	{GuiVR.Self.Score(ScorebabyEX.mscore);}
	
	public void Brakes()
	{
		
		GuiVR.Self.Brakes(Bstate);
	}
	
	/// <summary>
	/// Resets bmatcut to 10; Update raises it again on later frames if the remaining time is
	/// larger, so a new bonus starts a new peak.
	/// </summary>
	public void BonusFollow()
	{
		btype = bonustype;
		
		bmatcut = 10;
		
	}
	
	/// <summary>
	/// Largest summed bonus time since the last reset, never below 10 after one; passed with the
	/// current time to CutBonus. Example: a bonus starting at 15 raises it to 15, so at 7.5 left
	/// CutBonus gets (7.5, 15).
	/// </summary>
	public float bmatcut;
	
	public void Lastgame(int place)
	{GuiVR.Self.ShowFlag(place);}

	public void Start()
	{
		bmatcut = 10;
		bonustype = 0;
		duration = 0;
		RW = Screen.width;
		RH = Screen.height;

		pauseanimator = pauseback.GetComponent("Animator") as Animator;
		
		svolume = PlayerPrefs.GetFloat("Svol");
		mvolume = PlayerPrefs.GetFloat("Mvol");
		
		
		if(!Options.VR)
		{
			normalactive.SetActive(false);
			normalinactive.SetActive(false);
			speedactive.SetActive(false);
			speedinactive.SetActive(false);
			shieldactive.SetActive(false);
			shieldinactive.SetActive(false);
			alcheactive.SetActive(false);
			alcheinactive.SetActive(false);
			timeactive.SetActive(false);
			timeinactive.SetActive(false);

			// Later checks overwrite earlier ones, so with several badger flags set the last match
			// wins, in the order rocket, alche, slowmo, brea, shield; with none set, breakes keeps
			// its Inspector value.
			if(badger.bshield == 1)
			{
				breakes   = shieldinactive;
				breakesOn = shieldactive;
			}
		
			if(badger.brea)
			{
				breakes   = normalinactive;
				breakesOn = normalactive;
			}

			if(badger.bslowmo == 1)
			{
				breakes = timeinactive;
				breakesOn = timeactive;
			}
			
			if(badger.balche == 1)
			{
				breakes = alcheinactive;
				breakesOn = alcheactive;
			}
			
			if(badger.brocket == 1)
			{
				breakes = speedinactive;
				breakesOn = speedactive;
			}
			
			BonusAnim = BonusObj.GetComponent("Animator") as Animator;

			animgold = goldobject.GetComponent("Animator") as Animator;

			animscore = scoreobject.GetComponent("Animator") as Animator;
			pauseanimator = pauseback.GetComponent("Animator") as Animator;
			topnumanim = topnum.GetComponent("Animator") as Animator;
			bonusstatusanim = bonusstatusobj.GetComponent("Animator") as Animator;
			// Only the chosen inactive icon is shown; all ten were hidden above.
			breakes.SetActive(true);

			// Offsets are mirrored about zero. Example: 1920x1080 gives 1080/200/4.7 ≈ 1.149, so
			// the pause x is 9.6/1.149 ≈ 8.36 and the pivot x is about -8.36.
			float paushtwist = RH / 200 / 4.7f;
			
			var pivotPosition = gloriouspivot.transform.position;
			pivotPosition.x = RW * 0.005f/paushtwist * (-1);
			gloriouspivot.transform.position = pivotPosition;
			
			var pausePosition = pause.position;
			pausePosition.x = RW * 0.005f/paushtwist;
			pause.position = pausePosition;
		}
		// GameObject.Find returns null when no active object is named man.
		target = GameObject.Find ("man");
	
		// Sends the current ScorebabyEX.mscore to GuiVR once at start.
		Multiply();
		
	}
	
	public void Update()
	{
		
		Bstate = Makina.buttonstate; 
		
		// Only the total of all bonus timers matters here, so overlapping bonuses add up.
		duration = (Magnet.durLeft + Makina.notdurLeft + timebonus.durLeft + shroom.gdurLeft + Makina.durLeft + Makina.durationLeft + shroom.durLeft + shroom.fdurLeft + shroom.aldurLeft);
		if(duration < 1) bonustype = 0;
		if(bmatcut < duration) bmatcut = duration;
		
		// CutBonus runs before BonusFollow in the same frame, so a bmatcut reset shows from the
		// next frame on.
		GuiVR.Self.CutBrakes(Makina.brake);
		GuiVR.Self.CutBonus(duration,bmatcut);
		
		if(btype != bonustype)
		{
			BonusFollow();
		}
		
		score = ScorebabyEX.score;
		PauseTap();
		if(afterlife)CountUp();
	
		if (count > 0)
		{
			CountDown();
		}
		
		// DontRequireReceiver keeps SendMessage from raising an error if GuiVR has no UpdateScore
		// handler.
		GuiVR.Self.SendMessage("UpdateScore", score, SendMessageOptions.DontRequireReceiver);
		GuiVR.Self.Brakes(Bstate);
		
		// Runs once the pause animator is at "Pause-Off" and loading is over: textenabled then
		// stops further calls.
		if(!textenabled)if(pauseanimator.GetCurrentAnimatorStateInfo(0).IsName("Pause-Off"))
		{
			// ScoreOn is still called on every Pause-Off frame until loading ends.
			textenabled = GameLoad.decay < 0.1f;
			if(GameLoad.decay < 0.1f)pausecamera.SetActive(false);
			GuiVR.Self.ScoreOn();
		}
	}
	
	/// <summary>
	/// Looks up localized text by key and turns each &lt;sep&gt; into a line break; a null or empty
	/// result leaves the existing text. Obj must carry a TextMesh.
	/// </summary>
	public void loc(GameObject Obj, string Text)
	{
		string locpre = TextManager.GetText(Text);
		
		if(locpre != null && locpre != string.Empty)
		{ // если значение перевода не пустое, то заменяем текст в TextMesh'e						
		locpre = locpre.Replace("<sep>", "\n");
		((TextMesh)Obj.GetComponent(typeof(TextMesh))).text = string.Empty + locpre;
		}		
	
	}

	/// <summary>
	/// Pauses only when not already paused, the loading countdown is over and no resume countdown
	/// is running.
	/// </summary>
	public void OnApplicationPause()
	{
		if(!paused && GameLoad.decay < 0.1f)if (count == 0)CallPause();
	}
	/// <summary>
	/// Only a flag of 1 is turned off; other values stay, then the panel is redrawn.
	/// </summary>
	public void UpOff(int type)
	{
		if(Options.Upgrade[type] == 1)Options.Upgrade[type] = 0;
		
		UpgradesUpdate();
	}
	
	public void UpOn(int type)
	{
		if(Options.Upgrade[type] == 0)Options.Upgrade[type] = 1;
		
		UpgradesUpdate();
	}

	/// <summary>
	/// For each of the eight slots, shows the On or Off button to match the flag and the stored
	/// count as text; a flag other than 0 or 1 leaves both buttons as they were.
	/// </summary>
	public void UpgradesUpdate()
	{
		for(int i = 0; i < 8; i++)
		{
			if(Options.Upgrade[i] == 0)
			{
				PauseUpButtonsOff[i].SetActive(true);
				PauseUpButtonsOn[i].SetActive(false);
			}
			
			if(Options.Upgrade[i] == 1)
			{
				PauseUpButtonsOn[i].SetActive(true);
				PauseUpButtonsOff[i].SetActive(false);
			}
			((TextMesh)pauseuptext[i].GetComponent (typeof(TextMesh))).text = string.Empty + Options.Upgrades[i];
		}
	}

	/// <summary>
	/// Gold must be strictly greater than the price, so equal gold buys nothing and the panel stays
	/// open.
	/// </summary>
	public void UpgradesBuy(int type)
	{
		if(Options.gold > Options.UpgradesPrice[type])
		{
			Options.gold -= Options.UpgradesPrice[type];
			
			Options.Upgrades[UpWait] = Options.Upgrades[UpWait] + Options.UpgradesAmount[type];
			
			BonusAnim.Play("UpGrade-Disappear");
			
			Options.Upgrade[UpWait] = 1;

			// Gold, all eight counts and all eight flags are written, and Save flushes them
			// immediately.
			PlayerPrefs.SetInt("Money", Options.gold);
			
			PlayerPrefs.SetInt("upMagnet", Options.Upgrades[0]);
			PlayerPrefs.SetInt("upMult", Options.Upgrades[1]);
			PlayerPrefs.SetInt("upTime", Options.Upgrades[2]);
			PlayerPrefs.SetInt("upEnergy", Options.Upgrades[3]);
			PlayerPrefs.SetInt("upShroom", Options.Upgrades[4]);
			PlayerPrefs.SetInt("upRocket", Options.Upgrades[5]);
			PlayerPrefs.SetInt("upSmoke", Options.Upgrades[6]);
			PlayerPrefs.SetInt("upAlco", Options.Upgrades[7]);
			
			PlayerPrefs.SetInt("bupMagnet", Options.Upgrade[0]);
			PlayerPrefs.SetInt("bupMult", Options.Upgrade[1]);
			PlayerPrefs.SetInt("bupTime", Options.Upgrade[2]);
			PlayerPrefs.SetInt("bupEnergy", Options.Upgrade[3]);
			PlayerPrefs.SetInt("bupShroom", Options.Upgrade[4]);
			PlayerPrefs.SetInt("bupRocket", Options.Upgrade[5]);
			PlayerPrefs.SetInt("bupSmoke", Options.Upgrade[6]);
			PlayerPrefs.SetInt("bupAlco", Options.Upgrade[7]);
			
			PlayerPrefs.Save();
			UpgradesUpdate();
		}
	}
	
	public void Upclose()
	{
		BonusAnim.Play("UpGrade-Disappear");
	}

	public GameObject UpgradeDis;

	/// <summary>
	/// Localizes the description with key )upgrade plus type, hides every upgrade object but the
	/// chosen one and remembers the slot for UpgradesBuy.
	/// </summary>
	public void UpgradeCall(int type)
	{
		loc(UpgradeDis, ")upgrade" + type);
		
		for(int i = 0; i < 8; i++)UpgradesObj[i].SetActive(false);
		
		UpWait = type;
		
		UpgradesObj[type].SetActive(true);
		
		BonusAnim.Play("UpGrade-Appear");
	}

	public Animator CountAnimator;

}
