/*
 * Drives a menu scene that holds settings sliders, a badge shop with three equip slots, an upgrade
 * shop and a ten-place leaderboard, and keeps all of it in PlayerPrefs. Start loads every saved
 * value, applies defaults on first launch, places the slider dots from those values and fills the
 * text meshes. While settings are open, Update reads the dots back into the values; it also eases
 * the marker toward its target and forwards mouse clicks as "Action" messages. Badge actions go
 * through skafec, which changes badgestatus and then calls Disable and Using to redraw the panel
 * and slots. UpgradeCall must run before UpgradesBuy, because it sets UpWait, the kind that a
 * purchase adds to.
 */
using System;
using System.Text;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class Options : MonoBehaviour
{
	/// <summary>
	/// Count per upgrade kind, eight kinds in the order of the "up…" PlayerPrefs keys. Upgrade
	/// below holds a 0/1 on-off flag per kind. Both are static, so every instance shares them.
	/// </summary>
	public static int[] Upgrades = new int[8];
	public static bool MenuVR=true;
	public float delay;
	/// <summary>
	/// Static target position; each Update moves mark a fraction of the way toward it.
	/// </summary>
	public static Vector3 markpos = new Vector3(4.864838f,2.070556f,2.01f);
	public Material Halo;
	public Camera DatCamera;
	public float _magnitude=0.3f;
	public RaycastHit hit;
	public RaycastHit lasthit;
	/// <summary>
	/// On-off flag per upgrade kind, 1 meaning on. UpOn and UpOff only switch between 0 and 1, and
	/// UpgradesUpdate shows buttons only for those two values.
	/// </summary>
	public static int[] Upgrade = new int[8];
	/// <summary>
	/// Three price tiers set in Start (50, 750, 2500). UpgradesAmount holds, at the same tier
	/// index, the amount a purchase adds to an upgrade count (5, 100, 500).
	/// </summary>
	public static int[] UpgradesPrice = new int[3];
	public static int[] UpgradesAmount = new int[3];
	public float SensG=1;
	public float SensT=1;
	public float SensMic;
	public GameObject slidersenmic;
	public GameObject micdot;
	public Material inuse;
	public GameObject Halo1;
	public GameObject Halo2;
	public GameObject Halo3;
	public Material notavalible;
	public GameObject nospace;
	public Animator nospaceanim;
	public int bonucount;
	public int powerupscount;
	public Material avalible;
	public GameObject[] zones = new GameObject[4];
	public bool GT;
	public GameObject inversion;
	public GameObject inversioff;
	public bool skaf;
	public static int Ctype;
	public int notforshow;
	public Vector3[] backlights = new Vector3[15];
	public UnityScript.Lang.Array bagehalos = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array ar=new UnityScript.Lang.Array();
	public GameObject[] txtmoney = new GameObject[3];
	public GameObject txttopplace;
	public GameObject txttopscore;
	public int GyroT;
	public int Ori;
	public static float SensVR;
	public float M;
	public GameObject[] badgestat = new GameObject[15];
	public float S;
	/// <summary>
	/// One-based leaderboard place chosen for the detail view. UsedBadge reads its score from
	/// ar[hey-1] and its badge ids from Useb.
	/// </summary>
	public int hey = 1;
	public string[] russian = new string[15];
	public string[] english = new string[15];
	/// <summary>
	/// Per badge: -1 not owned, 0 owned but unequipped, 1 equipped. Each of the fifteen is loaded
	/// from and saved to its own PlayerPrefs key.
	/// </summary>
	public int[] badgestatus = new int[15];
	public GameObject[] badges = new GameObject[15];
	public static int gold;
	public int flights;
	public GameObject cost;
	public GameObject gett;
	public Material[] indicators = new Material[3];
	public Color[] colors = new Color[16];
	public UnityScript.Lang.Array bagecolor = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array bagenumber = new UnityScript.Lang.Array();
	public GameObject buy;
	public GameObject[] bageinuse = new GameObject[15];
	public GameObject unequip;
	public GameObject howmuch;
	public GameObject[] space = new GameObject[2];
	public int curspace = 0;
	/// <summary>
	/// Each badge b takes spaces[b]+1 of the three slots. Disable also indexes the two-entry space
	/// array with this value, so it must be 0 or 1.
	/// </summary>
	public int[] spaces = new int[15];
	public int[] price = new int[15];
	public GameObject[] badgesbig = new GameObject[15];
	public static int badge;
	public static bool sett;
	/// <summary>
	/// Free equip slots out of three. Using recomputes it from scratch; skafec adjusts it directly.
	/// </summary>
	public int spaceleft=3;
	public Ray ray;
	public float wid;
	public GameObject sliderm;
	public GameObject sliders;
	public GameObject statmark;
	public GameObject sliderseng;
	public GameObject slidersent;
	public GameObject slidersenvr;
	public GameObject touchsenon;
	public GameObject touchsenoff;
	public GameObject gyrosenon;
	public GameObject gyrosenoff;
	public GameObject txtbonu;
	public GameObject txtpowe;
	public GameObject txtfly;
	/// <summary>
	/// Comma-separated badge ids, three per leaderboard place, thirty entries for ten places. An id
	/// of 15 or more marks an empty slot, and UsedBadge skips it.
	/// </summary>
	public string Useb = "0";
	public float hid;
	/// <summary>
	/// Written as Player Score1 when that key reads 0 and again on first launch.
	/// </summary>
	public int somenumber = 10000;
	public GameObject[] toptextes = new GameObject[10];
	public GameObject[] Textes = new GameObject[40];
	public GameObject mark;
	public int varvar1;
	public int varvar2;
	/// <summary>
	/// Interpolation parameter for the mark color. colorchange resets it to 0.05, and Update
	/// advances it by frame time until it reaches 1.
	/// </summary>
	public static float t;
	public static Color prevcolor;
	public static Color nextcolor;
	public static bool colorch;
	public float unholy;
	/// <summary>
	/// Action code read by skafec.
	/// </summary>
	public int number;
	public Color ler;
	public GameObject sdot;
	public GameObject mdot;
	public GameObject gdot;
	public GameObject vrdot;
	public GameObject tdot;
	public string Lang;
	public int first;
	public string badgesatm;
	public static bool VR;

	public int price25;
	public int price50;
	public int price75;
	public GameObject[] UpButtonsOff = new GameObject[8];
	public GameObject[] UpButtonsOn = new GameObject[8];
	public GameObject[] UpgradesObj = new GameObject[8];
	/// <summary>
	/// Upgrade kind currently shown in the bonus panel. UpgradeCall sets it and UpgradesBuy uses
	/// it.
	/// </summary>
	public int UpWait;
	public GameObject BonusObj;
	public Animator BonusAnim;
	public GameObject[] UpgradesText = new GameObject[8];
	public GameObject[] BigShopButtons = new GameObject[8];
	public Animator[] BigShopButtonsAnim = new Animator[8];
	public GameObject BigShop;
	public Animator BigShopAnim;
	public GameObject[] UpgradesTextBigShop = new GameObject[8];
	/// <summary>
	/// Last gold value written to the money texts, so Update rewrites them only when gold changes.
	/// </summary>
	public int tempM;
	/// <summary>
	/// Sends DisableColliders to BadgesParent and all its children. DontRequireReceiver stops
	/// objects without that method from raising an error.
	/// </summary>
	public virtual void DisableBadgeColliders()
	{
		BadgesParent.BroadcastMessage("DisableColliders",SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Broadcasts EnableColliders through the same hierarchy that DisableBadgeColliders uses.
	/// </summary>
	public virtual void EnableBadgeColliders()
	{
		BadgesParent.BroadcastMessage("EnableColliders",SendMessageOptions.DontRequireReceiver);
	}

	public GameObject[] BigShopButtonsOn1 = new GameObject[8];
	public GameObject[] BigShopButtonsOn2 = new GameObject[8];
	public GameObject[] BigShopButtonsOff1 = new GameObject[8];
	public GameObject[] BigShopButtonsOff2 = new GameObject[8];
	public GameObject UpgradeDis;
	public GameObject MainButtonsParent;
	public GameObject BadgesParent;
	public Animator BigShopButtonAnimator;
	/// <summary>
	/// Does nothing when MainButtonsParent is not assigned, and the same holds for
	/// UnHideBigButtons.
	/// </summary>
	public virtual  void  HideBigButtons (){
		if (MainButtonsParent != null)
			MainButtonsParent.SetActive (false);
	}
	public virtual  void  UnHideBigButtons (){
		if (MainButtonsParent != null)
			MainButtonsParent.SetActive (true);
	}
	/// <summary>
	/// Sets each of the eight big shop buttons for two affordability tiers. The first loop switches
	/// everything On, then gold is compared with the first two tier prices. With gold 30, which is
	/// below 50, both tiers switch Off. With gold 500, which lies between 50 and 750, only the
	/// second tier switches Off. With gold 1000, both tiers stay On.
	/// </summary>
	public virtual  void  AvailableButtons (){
		for (int i = 0; i < 8; i++) {
			BigShopButtonsOn1 [i].SetActive (true);
			BigShopButtonsOn2 [i].SetActive (true);
			BigShopButtonsOff1 [i].SetActive (false);
			BigShopButtonsOff2 [i].SetActive (false);
		}
		if (UpgradesPrice [0] > gold) {
			for (int i = 0; i < 8; i++) {
				BigShopButtonsOn1 [i].SetActive (false);
				BigShopButtonsOn2 [i].SetActive (false);
				BigShopButtonsOff1 [i].SetActive (true);
				BigShopButtonsOff2 [i].SetActive (true);
			}
		}
		if (UpgradesPrice [0] < gold && UpgradesPrice [1] > gold) {
			for (int i = 0; i < 8; i++) {
				BigShopButtonsOn2 [i].SetActive (false);
				BigShopButtonsOff2 [i].SetActive (true);
			}
		}
	}

	/// <summary>
	/// Clears the on flag for one kind and redraws; a flag that is already 0 stays 0. UpOn is the
	/// mirror case.
	/// </summary>
	public virtual  void  UpOff (int type){
		if (Upgrade [type] == 1) Upgrade [type]=0;
		UpgradesUpdate ();
	}

	public virtual  void  UpOn (int type){
		if (Upgrade [type] == 0) Upgrade [type]=1;
		UpgradesUpdate ();
	}
	/// <summary>
	/// Writes each upgrade count into the big shop labels, then re-evaluates affordability through
	/// AvailableButtons.
	/// </summary>
	public virtual  void  UpgradeTextBigShop (){
		for (int i = 0; i < 8; i++) ((TextMesh) UpgradesTextBigShop [i].GetComponent (typeof(TextMesh))).text = RuntimeServices.op_Addition (string.Empty, Upgrades [i]);
		AvailableButtons ();
	}
	/// <summary>
	/// For each of the eight kinds, shows the Off or On button according to its flag and writes the
	/// current count. A flag other than 0 or 1 leaves both buttons as they were.
	/// </summary>
	public virtual  void  UpgradesUpdate (){
		for (int i = 0; i < 8; i++) {
			if (Upgrade [i] == 0) {
				UpButtonsOff [i].SetActive (true);
				UpButtonsOn[i].SetActive(false);
			}
			if (Upgrade [i] == 1) {
				UpButtonsOn[i].SetActive(true);
				UpButtonsOff [i].SetActive (false);
			}
			((TextMesh) UpgradesText [i].GetComponent (typeof(TextMesh))).text = RuntimeServices.op_Addition (string.Empty, Upgrades [i]);
		}
	}

	/// <summary>
	/// Buys tier type for the kind chosen earlier by UpgradeCall. Gold must exceed the price
	/// strictly: with the Start prices, tier 0 needs at least 51 gold and adds 5 to the count. The
	/// bought kind is also switched on. All counts, flags and gold are written to PlayerPrefs at
	/// once, so the purchase persists without Save.
	/// </summary>
	public virtual  void  UpgradesBuy (int type){
		if (gold > UpgradesPrice [type]) {
			gold -= UpgradesPrice [type];
			Upgrades [UpWait] = Upgrades [UpWait] + UpgradesAmount [type];
			// Closes the bonus panel only when it is in the appear state.
			if (BonusAnim.GetCurrentAnimatorStateInfo (0).IsName ("UpGrade-Appear") ) BonusAnim.Play ("UpGrade-Disappear");
			Upgrade [UpWait] = 1;
			PlayerPrefs.SetInt ("upMagnet", Upgrades [0]);
			PlayerPrefs.SetInt ("upMult", Upgrades [1]);
			PlayerPrefs.SetInt ("upTime", Upgrades [2]);
			PlayerPrefs.SetInt ("upEnergy", Upgrades [3]);
			PlayerPrefs.SetInt ("upShroom", Upgrades [4]);
			PlayerPrefs.SetInt ("upRocket", Upgrades [5]);
			PlayerPrefs.SetInt ("upSmoke", Upgrades [6]);
			PlayerPrefs.SetInt ("upAlco", Upgrades [7]);
			PlayerPrefs.SetInt ("bupMagnet", Upgrade [0]);
			PlayerPrefs.SetInt ("bupMult", Upgrade [1]);
			PlayerPrefs.SetInt ("bupTime", Upgrade [2]);
			PlayerPrefs.SetInt ("bupEnergy", Upgrade [3]);
			PlayerPrefs.SetInt ("bupShroom", Upgrade [4]);
			PlayerPrefs.SetInt ("bupRocket", Upgrade [5]);
			PlayerPrefs.SetInt ("bupSmoke", Upgrade [6]);
			PlayerPrefs.SetInt ("bupAlco", Upgrade [7]);
			PlayerPrefs.SetInt ("Money", gold);
			PlayerPrefs.Save ();
			UpgradesUpdate ();
			UpgradeTextBigShop ();
		}
	}
	/// <summary>
	/// Skips the disappear animation when the shop is already in its off state, so calling this
	/// while the shop is closed does not replay the close.
	/// </summary>
	public virtual  void  HideBigShop (){
		if (!BigShopAnim.GetCurrentAnimatorStateInfo (0).IsName ("ShopBig-Off") ) BigShopAnim.Play ("ShopBig-Disappear");
	}
	public virtual  void  Upclose (){
		BonusAnim.Play ("UpGrade-Disappear");
	}
	/// <summary>
	/// Sets the description from the key ")upgrade" plus the kind number and hides all eight
	/// upgrade objects except the chosen one. It stores the kind in UpWait for UpgradesBuy, then
	/// opens the panel.
	/// </summary>
	public virtual  void  UpgradeCall ( int type){
		loc (UpgradeDis, RuntimeServices.op_Addition (")upgrade", type));
		for (int i = 0; i < 8; i++) UpgradesObj [i].SetActive (false);
		UpWait = type;
		UpgradesObj [type].SetActive (true);
		BonusAnim.Play ("UpGrade-Appear");
		}
	
	/// <summary>
	/// Hides the four zones and the main buttons and closes the big shop. Zonab restores zones and
	/// buttons, also closes the shop and switches badge colliders off.
	/// </summary>
	public virtual  void  Zonable (){
		for (int i = 0; i < 4; i++) zones [i].SetActive (false);
		HideBigButtons ();
		HideBigShop ();
	}
	public virtual  void  Zonab (){
		for (int i = 0; i < 4; i++) zones [i].SetActive (true);
		UnHideBigButtons();
		HideBigShop ();
		DisableBadgeColliders ();
	}
	/// <summary>
	/// Rebuilds ar from the ten saved scores, sorted ascending and then reversed, so ar[0] is the
	/// highest. Keys never saved read as 0 and land at the end.
	/// </summary>
	public virtual  void  Top (){
		ar.Clear ();
		ar.Push (PlayerPrefs.GetInt ("Player Score1"));
		ar.Push (PlayerPrefs.GetInt ("Player Score2"));
		ar.Push (PlayerPrefs.GetInt ("Player Score3"));
		ar.Push (PlayerPrefs.GetInt ("Player Score4"));
		ar.Push (PlayerPrefs.GetInt ("Player Score5"));
		ar.Push (PlayerPrefs.GetInt ("Player Score6"));
		ar.Push (PlayerPrefs.GetInt ("Player Score7"));
		ar.Push (PlayerPrefs.GetInt ("Player Score8"));
		ar.Push (PlayerPrefs.GetInt ("Player Score9"));
		ar.Push (PlayerPrefs.GetInt ("Player Score10"));
		ar.Sort ();
		ar.Reverse ();
	}

	/// <summary>
	/// The order of steps matters. Prices and animators are set before anything uses them. Player
	/// Score1 is seeded before Top reads the scores. Settings are loaded and defaulted before the
	/// slider dots are placed from them.
	/// </summary>
	public virtual  void  Start (){
		VR=false;
		// -1 is Unity's never-sleep timeout value.
		Screen.sleepTimeout = -1;
		Time.timeScale = 1;
		int i;
		for (i = 0; i < txtmoney.Length; i++)  ((TextMesh) txtmoney [i].GetComponent (typeof(TextMesh))).text = RuntimeServices.op_Addition (string.Empty, 0);
		UpgradesPrice [0] = 50;
		UpgradesPrice [1] = 750;
		UpgradesPrice [2] = 2500;
		UpgradesAmount [0] = 5;
		UpgradesAmount [1] = 100;
		UpgradesAmount [2] = 500;
		for (int button = 0; button < 8; button++) BigShopButtonsAnim [button] = (Animator) BigShopButtons [button].GetComponent (typeof(Animator));
		BigShopAnim = (Animator) BigShop.GetComponent (typeof(Animator));
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		first = PlayerPrefs.GetInt ("FB");
		nextcolor = colors [0];
		wid = Screen.width;
		hid = Screen.height;
		unholy = hid / 200 / 3.86f;
		// For a 1280-pixel-wide screen this is (1280 - 1024) / 2 = 128. Update recomputes it every
		// frame.
		varvar1 = (int)((wid - 1024) / 2);
		varvar2 = (int)(hid / 2);
		// Name of the device language's enum value, compared with "Russian" below to choose the
		// text set.
		Lang = System.Enum.GetName(typeof (SystemLanguage), Application.systemLanguage);
		BonusAnim = (Animator) BonusObj.GetComponent (typeof(Animator));
		nospaceanim = (Animator) nospace.GetComponent(typeof(Animator));
		flights = PlayerPrefs.GetInt ("Nfly");
		bonucount = PlayerPrefs.GetInt ("BC");
		powerupscount = PlayerPrefs.GetInt ("PC");
		notforshow = PlayerPrefs.GetInt ("NS");
		badgestatus [10] = PlayerPrefs.GetInt ("bgS");
		badgestatus [14] = PlayerPrefs.GetInt ("bgA");
		badgestatus [11] = PlayerPrefs.GetInt ("bgSM");
		badgestatus [12] = PlayerPrefs.GetInt ("bgR");
		badgestatus [13] = PlayerPrefs.GetInt ("bgE");
		badgestatus [3] = PlayerPrefs.GetInt ("bL");
		badgestatus [4] = PlayerPrefs.GetInt ("bH");
		badgestatus [5] = PlayerPrefs.GetInt ("bM");
		badgestatus [1] = PlayerPrefs.GetInt ("bEC");
		badgestatus [0] = PlayerPrefs.GetInt ("bER");
		badgestatus [2] = PlayerPrefs.GetInt ("bEB");
		badgestatus [6] = PlayerPrefs.GetInt ("bBC");
		badgestatus [7] = PlayerPrefs.GetInt ("bGC");
		badgestatus [8] = PlayerPrefs.GetInt ("bBS");
		Upgrades [0] = PlayerPrefs.GetInt ("upMagnet");
		Upgrades [1] = PlayerPrefs.GetInt ("upMult");
		Upgrades [2] = PlayerPrefs.GetInt ("upTime");
		Upgrades [3] = PlayerPrefs.GetInt ("upEnergy");
		Upgrades [4] = PlayerPrefs.GetInt ("upShroom");
		Upgrades [5] = PlayerPrefs.GetInt ("upRocket");
		Upgrades [6] = PlayerPrefs.GetInt ("upSmoke");
		Upgrades [7] = PlayerPrefs.GetInt ("upAlco");
		Upgrade [0] = PlayerPrefs.GetInt ("bupMagnet");
		Upgrade [1] = PlayerPrefs.GetInt ("bupMult");
		Upgrade [2] = PlayerPrefs.GetInt ("bupTime");
		Upgrade [3] = PlayerPrefs.GetInt ("bupEnergy");
		Upgrade [4] = PlayerPrefs.GetInt ("bupShroom");
		Upgrade [5] = PlayerPrefs.GetInt ("bupRocket");
		Upgrade [6] = PlayerPrefs.GetInt ("bupSmoke");
		Upgrade [7] = PlayerPrefs.GetInt ("bupAlco");
		// An empty leaderboard top reads 0, so it is replaced by somenumber before Top runs.
		int topScore =  PlayerPrefs.GetInt ("Player Score1");
		if (topScore == 0)
			PlayerPrefs.SetInt ("Player Score1",somenumber);
		hey=1;
		Top ();
		Useb=PlayerPrefs.GetString ("UB");
		// With nothing saved, every place gets three empty badge slots.
		if (Useb==string.Empty)
			Useb="15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15";
		for (int place = 0; place < 10; place++) ((TextMesh) toptextes [place].GetComponent (typeof(TextMesh))).text = RuntimeServices.op_Addition (string.Empty, ar [place]);

		if (Lang=="Russian")
			TextManager.LoadLanguage ("Russian");
		else
			TextManager.LoadLanguage ("English");
		badgestatus [9] = PlayerPrefs.GetInt ("bST");
		gold = PlayerPrefs.GetInt ("Money");
		M =  PlayerPrefs.GetFloat ("Mvol");
		S = PlayerPrefs.GetFloat ("Svol");
		SensG=PlayerPrefs.GetFloat ("SensG");
		SensT=PlayerPrefs.GetFloat ("SensT");
		Ctype=PlayerPrefs.GetInt ("Ctype");
		GyroT=PlayerPrefs.GetInt ("GyroT");
		Ori=PlayerPrefs.GetInt ("Orient");
		SensMic=PlayerPrefs.GetFloat ("SensMic");
		SensVR=PlayerPrefs.GetFloat ("SensVR");
		((TextMesh) txtbonu.GetComponent (typeof(TextMesh))).text = RuntimeServices.op_Addition (string.Empty, bonucount);
		((TextMesh) txtpowe.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition (string.Empty,powerupscount);
		((TextMesh) txtfly.GetComponent (typeof(TextMesh))).text = RuntimeServices.op_Addition (string.Empty, flights);
		// Sunduk acts only on -1 and 1, so an unsaved 0 becomes 1.
		if (GyroT == 0) GyroT = 1;
		// Only Save writes FB as -1, so until a Save happens, every launch applies these defaults:
		// half volume, all sensitivities 2, every badge unowned and 5000 gold.
		if (first!=-1)
		{
			first=-1;
			M=0.5f;
			S=0.5f;
			GyroT=1;
			SensG=2;
			SensT=2;
			SensVR=2;
			SensMic=2;
			badgestatus[0]=-1;
			badgestatus[1]=-1;
			badgestatus[2]=-1;
			badgestatus[3]=-1;
			badgestatus[4]=-1;
			badgestatus[5]=-1;
			badgestatus[6]=-1;
			badgestatus[7]=-1;
			badgestatus[8]=-1;
			badgestatus[9]=-1;
			badgestatus[10]=-1;
			badgestatus[11]=-1;
			badgestatus[12]=-1;
			badgestatus[13]=-1;
			badgestatus[14]=-1;
			gold=5000;
			PlayerPrefs.SetInt("Player Score1",somenumber);
		}
		DisableBadgeColliders ();
		Vector3 gyroDot = gdot.transform.localPosition;
		// Sensitivity maps to dot position as x = 1.1 - s/2, the inverse of the formula in Update.
		// For s = 2, x = 0.1, and Update reads (1.1 - 0.1) × 2 = 2 back.
		gyroDot.x = 1.1f - SensG / 2;
		gdot.transform.localPosition = gyroDot;
		Vector3 touchDot = tdot.transform.localPosition;
		touchDot.x = 1.1f - SensT / 2;
		tdot.transform.localPosition = touchDot;
		Vector3 vrDot = vrdot.transform.localPosition;
		vrDot.x = 1.1f - SensVR / 2;
		vrdot.transform.localPosition = vrDot;
		Vector3 micDot = micdot.transform.localPosition;
		micDot.x = 1.1f - SensMic / 2;
		micdot.transform.localPosition = micDot;
		Vector3 musicDot = mdot.transform.localPosition;
		// Volume maps to z = -0.7 + 2v. For v = 0.5, z = 0.3, and Update's (0.7 + 0.3) / 2 returns
		// 0.5.
		musicDot.z = -0.7f + M * 2;
		mdot.transform.localPosition = musicDot;
		Vector3 soundDot = sdot.transform.localPosition;
		soundDot.z = -0.7f + S * 2;
		sdot.transform.localPosition = soundDot;
	}
	/// <summary>
	/// Starts a color transition. The mark's current emission color becomes the start point and t
	/// restarts near 0, so the Lerp in Update fades from it toward nextcolor. Clearing colorch
	/// makes this run once per request.
	/// </summary>
	public virtual  void  colorchange (){
		prevcolor = ((Renderer) mark.GetComponent (typeof(Renderer))).material.GetColor ("_EmisColor");
		t = 0.05f;
		colorch = false;
	}
	/// <summary>
	/// Each successful action calls Disable and then Using, so the panel and slot display match the
	/// new status. Equip plays the no-space animation when free slots are too few: with spaceleft
	/// 1, a badge whose spaces is 1 needs 2 slots and is refused. Unequip returns the same spaces+1
	/// slots.
	/// </summary>
	public virtual  void  skafec (){
		// number selects the action on the current badge: -1 buy, 0 equip, 1 unequip. A purchase
		// leaves the badge owned but not equipped (status 0) and takes no slot.
		if (number==-1) {if (badgestatus [badge] == -1 && gold >= price [badge]) {
				badgestatus [badge] = 0; 
				gold -= price [badge]; 
				Disable (); 
				Using (); 
			} 
		}
		if (number==1) 
			if (badgestatus [badge] == 1) { 
				badgestatus [badge] = 0; 
				spaceleft += spaces [badge] + 1; 
				Disable (); 
				Using (); 
			}
		if (number==0) 
		{ 
			if (spaceleft<spaces [badge]+1) nospaceanim.Play("No-Place-anim"); 
			if (badgestatus [badge] == 0 && spaceleft>=spaces[badge]+1)
			{
				badgestatus [badge] = 1; 
				spaceleft -= spaces [badge] + 1; 
				Disable (); 
				Using (); 
			}
		}
	}
	/// <summary>
	/// Rebuilds the equipped display from badgestatus. spaceleft restarts at 3 and drops by each
	/// equipped badge's size, and each badge pushes its color and backlight once per slot it fills.
	/// Lists shorter than three are padded with the index-15 entries. For example, one equipped
	/// badge with spaces 1 fills two indicators with its color and the third with colors[15].
	/// </summary>
	public virtual  void  Using (){
		int i = 0;
		for (; i<15; i++)
			bageinuse[i].SetActive(false);
		spaceleft=3;
		bagehalos.Clear();
		bagenumber.Clear();
		bagecolor.Clear();
		int badgeIndex;
		for (badgeIndex = 0; badgeIndex< 15; badgeIndex++)
			if (badgestatus [badgeIndex] == 1)
			{
				bagenumber.Push(badgeIndex);
				spaceleft-=spaces[badgeIndex]+1;
				for (int slot = 0; slot < spaces[badgeIndex]+1; slot++)
				{
					bagecolor.Push(colors[badgeIndex]);
					bagehalos.Push(backlights[badgeIndex]);
				}
			}
		if (bagecolor.length<3)
		{
			int colorCount = bagecolor.length;
			for (; colorCount< 3; colorCount++)
				bagecolor.Push(colors[15]);
		}
		if (bagehalos.length<3)
		{
			int haloCount = bagehalos.length;
			for (; haloCount < 3;haloCount++)
				bagehalos.Push(backlights[15]);
		}
		if (bagecolor.length>0)
		{
			indicators[0].SetColor("_EmisColor", (Color) bagecolor[0]);
			indicators[1].SetColor("_EmisColor", (Color) bagecolor[1]);
			indicators[2].SetColor("_EmisColor", (Color) bagecolor[2]);
		}
		if (bagehalos.length>0)
		{
			Halo1.transform.localPosition=(Vector3) bagehalos[0];
			Halo2.transform.localPosition=(Vector3) bagehalos[1];
			Halo3.transform.localPosition=(Vector3) bagehalos[2];
		}   
		// In-use icons are placed on x by how many badges are equipped: one at -3.6; two at -3 and
		// -4.2; three at -2.6, -3.6 and -4.6.
		if (bagenumber.length==1)
		{
			Vector3 firstIcon = bageinuse[RuntimeServices.UnboxInt32(bagenumber[0])].transform.position;
			firstIcon.x = -3.6f;
			bageinuse[RuntimeServices.UnboxInt32(bagenumber[0])].transform.position = firstIcon;
			bageinuse[RuntimeServices.UnboxInt32(bagenumber[0])].SetActive(true);
		}
		if (bagenumber.length==2)
		{
			Vector3 firstIcon = bageinuse[RuntimeServices.UnboxInt32(bagenumber[0])].transform.position;
			firstIcon.x = -3;
			bageinuse[RuntimeServices.UnboxInt32(bagenumber[0])].transform.position = firstIcon;
			bageinuse[RuntimeServices.UnboxInt32(bagenumber[0])].SetActive(true);
			Vector3 secondIcon = bageinuse[RuntimeServices.UnboxInt32(bagenumber[1])].transform.position;
			secondIcon.x = -4.2f;
			bageinuse[RuntimeServices.UnboxInt32(bagenumber[1])].transform.position = secondIcon;
			bageinuse[RuntimeServices.UnboxInt32(bagenumber[1])].SetActive(true);
		}
		if (bagenumber.length==3)
		{
			Vector3 firstIcon = bageinuse[RuntimeServices.UnboxInt32(bagenumber[0])].transform.position;
			firstIcon.x = -2.6f;
			bageinuse[RuntimeServices.UnboxInt32(bagenumber[0])].transform.position = firstIcon;
			bageinuse[RuntimeServices.UnboxInt32(bagenumber[0])].SetActive(true);
			Vector3 secondIcon = bageinuse[RuntimeServices.UnboxInt32(bagenumber[1])].transform.position;
			secondIcon.x = -3.6f;
			bageinuse[RuntimeServices.UnboxInt32(bagenumber[1])].transform.position = secondIcon;
			bageinuse[RuntimeServices.UnboxInt32(bagenumber[1])].SetActive(true);
			Vector3 thirdIcon = bageinuse[RuntimeServices.UnboxInt32(bagenumber[2])].transform.position;
			thirdIcon.x = -4.6f;
			bageinuse[RuntimeServices.UnboxInt32(bagenumber[2])].transform.position = thirdIcon;
			bageinuse[RuntimeServices.UnboxInt32(bagenumber[2])].SetActive(true);
		}
	}
	/// <summary>
	/// Hides every in-use icon without changing badgestatus or spaceleft.
	/// </summary>
	public virtual  void  notsuing (){
		for (int i = 0; i < 15; i++) bageinuse[i].SetActive(false);
	}
	/// <summary>
	/// Looks up a localized string, turns each &lt;sep&gt; marker into a line break and writes it
	/// to the object's TextMesh. A null or empty lookup leaves the existing text unchanged.
	/// </summary>
	public virtual  void  loc (GameObject Obj, string Text){
		string s = TextManager.GetText(Text);
		if (s!=null && s!=string.Empty)
		{
			s=s.Replace("<sep>","\n");
			((TextMesh) Obj.GetComponent(typeof(TextMesh))).text= RuntimeServices.op_Addition(string.Empty, s);
		}
	}
	/// <summary>
	/// Shows the detail panel for the selected badge: only its big image, its localized name and
	/// description, and the one action button its status allows. Buy shows the price. Owned or
	/// equipped badges hide the price and show the size indicator space[spaces[badge]].
	/// </summary>
	public virtual  void  Disable (){
		for (int u = 0; u < 15; u++) badgesbig[u].SetActive(false);
		badgesbig[badge].SetActive(true);
		loc(Textes[45],RuntimeServices.op_Addition(")loadingname",badge));
		loc(Textes[46],RuntimeServices.op_Addition(")loadingdis",badge));
		if (badgestatus[badge]==-1)
		{
			buy.SetActive(true);
			gett.SetActive(false);
			unequip.SetActive(false);
			space[0].SetActive(false);
			space[1].SetActive(false);
			((TextMesh) cost.GetComponent(typeof(TextMesh))).text=RuntimeServices.op_Addition(string.Empty,price[badge]);
			howmuch.SetActive(true);
		}
		if (badgestatus[badge]==0)
		{
			gett.SetActive(true);
			buy.SetActive(false);
			unequip.SetActive(false);
		}
		if (badgestatus[badge]==1)
		{
			gett.SetActive(false);
			buy.SetActive(false);
			unequip.SetActive(true);
		}
		if (badgestatus[badge]>-1)
		{
			howmuch.SetActive(false);
			space[0].SetActive(false);
			space[1].SetActive(false);
			curspace=spaces[badge];
			space[curspace].SetActive(true);
		}
	}
	/// <summary>
	/// Counts badges that are owned or equipped, meaning status above -1, and shows the total.
	/// </summary>
	public virtual  void  Powerangers (){
		powerupscount=0;
		for (int j = 0; j < 15; j++)
			if (badgestatus[j]>-1) powerupscount++;
		((TextMesh) txtpowe.GetComponent(typeof(TextMesh))).text=RuntimeServices.op_Addition(string.Empty,powerupscount);
	}
	/// <summary>
	/// Shows inversion for GyroT -1 and inversioff for 1. Any other value leaves both as they were.
	/// </summary>
	public virtual  void  Sunduk (){
		if (GyroT==-1)
		{
			inversion.SetActive(true);
			inversioff.SetActive(false);
		}
		if (GyroT==1)
		{
			inversioff.SetActive(true);
			inversion.SetActive(false);
		}
	}
	/// <summary>
	/// Shows the badges stored for leaderboard place hey. Place p uses Useb entries 3p-1, 3p-2 and
	/// 3p-3, read in that order, so place 2 reads entries 5, 4 and 3 and takes its score from
	/// ar[1]. Ids of 15 or more are dropped. The rest are laid out on z at 0, at -0.1 and 0.1, or
	/// at -0.2, 0 and 0.2. Textes[23] shows only when none remain.
	/// </summary>
	public virtual  void  UsedBadge (){
		int i = 0;
		for (; i< 15; i++)  badgestat[i].SetActive(false);
		string s = Useb;
		string[] strings = s.Split(","[0]);
		int scoreIndex = hey - 1;
		int[] entryIndex = new int[3];
		entryIndex[0] = hey*3-1;
		entryIndex[1] = hey * 3 - 2;
		entryIndex[2] = hey * 3 - 3;
		Vector3 statmarkPosition = statmark.transform.localPosition;
		// The marker steps down 0.325 per place: place 1 sits at 1.235 and place 10 at -1.69.
		statmarkPosition.z = 1.56f - 0.325f * hey;
		statmark.transform.localPosition = statmarkPosition;
		((TextMesh) txttopplace.GetComponent(typeof(TextMesh))).text=RuntimeServices.op_Addition(string.Empty,hey);
		((TextMesh) txttopscore.GetComponent(typeof(TextMesh))).text=RuntimeServices.op_Addition(string.Empty, ar[scoreIndex]);
		int[] badgeIds = new int[3];
		badgeIds[0]= int.Parse(strings[entryIndex[0]]);
		badgeIds[1] = int.Parse(strings[entryIndex[1]]);
		badgeIds[2] = int.Parse(strings[entryIndex[2]]);
		UnityScript.Lang.Array shownBadges = new UnityScript.Lang.Array();
		for (int slot = 0; slot < 3; slot++)
			if (badgeIds[slot]<15)  shownBadges.Push(badgeIds[slot]);
		if (shownBadges.length == 0)
			Textes[23].SetActive(true);
		if (shownBadges.length == 1)
		{
			Vector3 firstIcon = badgestat[RuntimeServices.UnboxInt32(shownBadges[0])].transform.localPosition;
			firstIcon.z = 0;
			badgestat[RuntimeServices.UnboxInt32(shownBadges[0])].transform.localPosition = firstIcon;
			badgestat[RuntimeServices.UnboxInt32(shownBadges[0])].SetActive(true);
			Textes[23].SetActive(false);
		}
		if (shownBadges.length == 2)
		{
			Vector3 firstIcon = badgestat[RuntimeServices.UnboxInt32(shownBadges[0])].transform.localPosition;
			firstIcon.z = -0.1f;
			badgestat[RuntimeServices.UnboxInt32(shownBadges[0])].transform.localPosition = firstIcon;
			badgestat[RuntimeServices.UnboxInt32(shownBadges[0])].SetActive(true);
			Vector3 secondIcon = badgestat[RuntimeServices.UnboxInt32(shownBadges[1])].transform.localPosition;
			secondIcon.z = 0.1f;
			badgestat[RuntimeServices.UnboxInt32(shownBadges[1])].transform.localPosition = secondIcon;
			badgestat[RuntimeServices.UnboxInt32(shownBadges[1])].SetActive(true);
			Textes[23].SetActive(false);
		}
		if (shownBadges.length == 3)
		{
			Vector3 firstIcon = badgestat[RuntimeServices.UnboxInt32(shownBadges[0])].transform.localPosition;
			firstIcon.z = -0.2f;
			badgestat[RuntimeServices.UnboxInt32(shownBadges[0])].transform.localPosition = firstIcon;
			badgestat[RuntimeServices.UnboxInt32(shownBadges[0])].SetActive(true);
			Vector3 secondIcon = badgestat[RuntimeServices.UnboxInt32(shownBadges[1])].transform.localPosition;
			secondIcon.z = 0;
			badgestat[RuntimeServices.UnboxInt32(shownBadges[1])].transform.localPosition = secondIcon;
			badgestat[RuntimeServices.UnboxInt32(shownBadges[1])].SetActive(true);
			Vector3 thirdIcon = badgestat[RuntimeServices.UnboxInt32(shownBadges[2])].transform.localPosition;
			thirdIcon.z = 0.2f;
			badgestat[RuntimeServices.UnboxInt32(shownBadges[2])].transform.localPosition = thirdIcon;
			badgestat[RuntimeServices.UnboxInt32(shownBadges[2])].SetActive(true);
			Textes[23].SetActive(false);
		}
	}

	public virtual  void  Cant (){
		nospaceanim.Play("No-Place-anim");
	}
	/// <summary>
	/// Scales each slider bar from its value. Volumes scale y by 66, so 0.5 gives 33. Sensitivities
	/// scale x by 15.8, so 2 gives 31.6.
	/// </summary>
	public virtual  void  Slidering (){
		Vector3 musicScale = sliderm.transform.localScale;
		musicScale.y = M*66;
		sliderm.transform.localScale = musicScale;
		Vector3 soundScale = sliders.transform.localScale;
		soundScale.y = S*66;
		sliders.transform.localScale = soundScale;
		Vector3 vrScale = slidersenvr.transform.localScale;
		vrScale.x = SensVR*15.8f;
		slidersenvr.transform.localScale = vrScale;
		Vector3 micScale = slidersenmic.transform.localScale;
		micScale.x = SensMic*15.8f;
		slidersenmic.transform.localScale = micScale;
		Vector3 gyroScale = sliderseng.transform.localScale;
		gyroScale.x = SensG*15.8f;
		sliderseng.transform.localScale = gyroScale;
		Vector3 touchScale = slidersent.transform.localScale;
		touchScale.x = SensT*15.8f;
		slidersent.transform.localScale = touchScale;
	}
	/// <summary>
	/// While sett is true, the dots drive the values, which are derived from them each frame by
	/// reversing the mapping in Start.
	/// </summary>
	public virtual  void  Update (){
		if (sett)
		{
			SensG=(1.1f-gdot.transform.localPosition.x)*2;
			SensT=(1.1f-tdot.transform.localPosition.x)*2;
			SensMic= (1.1f - micdot.transform.localPosition.x) * 2;
			SensVR=(1.1f-vrdot.transform.localPosition.x)*2;
			M=(0.7f+mdot.transform.localPosition.z)/2;
			S=(0.7f+sdot.transform.localPosition.z)/2;
			Sunduk ();
			Slidering ();
		}
		if (colorch) colorchange ();
		wid = Screen.width;
		varvar1 = (int)((wid - 1024) / 2);
		varvar2 = (int)(hid / 2);
		Vector3 markPosition = mark.transform.position;
		// Each axis covers 5·deltaTime of the remaining distance to markpos per frame, so the mark
		// eases in rather than snapping; at 60 fps that is about 8% per frame.
		markPosition.y = Mathf.Lerp(mark.transform.position.y, markpos.y, 5*Time.deltaTime);
		mark.transform.position = markPosition;
		markPosition = mark.transform.position;
		markPosition.x = Mathf.Lerp(mark.transform.position.x, markpos.x, 5*Time.deltaTime);
		mark.transform.position = markPosition;
		markPosition = mark.transform.position;
		markPosition.z = Mathf.Lerp(mark.transform.position.z, markpos.z,5*Time.deltaTime);
		mark.transform.position = markPosition;
		// t stops growing once it reaches 1, so the color Lerp then holds nextcolor.
		if (!(t>=1)) t+=Time.deltaTime;
		// Target color is white for an equipped badge and the badge's own color for an owned one.
		// For an unowned badge, nextcolor keeps its previous value.
		if (badgestatus[badge]==1) nextcolor=new Color(1, 1, 1);
		if (badgestatus[badge]==0) nextcolor=colors[badge];
		ler = Color.Lerp(prevcolor,nextcolor,t);
		((Renderer) mark.GetComponent(typeof(Renderer))).material.SetColor("_EmisColor",ler);
		// With the VR menu off, a held left button casts a ray up to 1000 units from the main
		// camera every frame. It sends Action to the hit object unless the collider has the
		// excluded tag.
		if (!MenuVR && Input.GetMouseButton(0))
			{
				ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if ( Physics.Raycast(ray,out hit, 1000f) && hit.collider.tag!="1488") hit.transform.SendMessage ("Action",SendMessageOptions.DontRequireReceiver);
			}
		if (tempM!=gold)
		{
			tempM=gold;
			for (int i = 0; i<txtmoney.Length; i++) ((TextMesh)txtmoney[i].GetComponent(typeof(TextMesh))).text=RuntimeServices.op_Addition(string.Empty,gold);
		}
	}

	/// <summary>
	/// Writes every setting, upgrade, badge status and gold to PlayerPrefs and flushes them.
	/// Equipped badge indices are joined into a comma string under Badges; this reuses bagenumber,
	/// which Using rebuilds on its next call.
	/// </summary>
	public virtual  void  Save (){
		bagenumber.Clear();
		for (int u = 0; u < 15; u++)
			if (badgestatus[u]==1) bagenumber.Push(u);
		badgesatm=bagenumber.Join(",");
		PlayerPrefs.SetInt ("NS",notforshow);
		// Start's first-run branch sets first to -1, so saving it here stops the defaults from
		// being applied on later launches.
		PlayerPrefs.SetInt ("FB",first);
		PlayerPrefs.SetFloat ("Mvol", M);
		PlayerPrefs.SetFloat ("Svol", S);
		// bBS is written here with Ctype and again below with badgestatus[8]. The later write is
		// the stored value, and Start loads that key into badgestatus[8].
		PlayerPrefs.SetInt ("bBS",Ctype);
		PlayerPrefs.SetString ("Badges", badgesatm);
		PlayerPrefs.SetInt ("Ctype",Ctype);
		PlayerPrefs.SetFloat ("SensG",SensG);
		PlayerPrefs.SetFloat ("SensT", SensT);
		PlayerPrefs.SetFloat ("SensVR", SensVR);
		PlayerPrefs.SetFloat ("SensMic",SensMic);
		PlayerPrefs.SetInt ("GyroT",GyroT);
		PlayerPrefs.SetInt ("upMagnet", Upgrades[0]);
		PlayerPrefs.SetInt ("upMult", Upgrades[1]);
		PlayerPrefs.SetInt ("upTime", Upgrades[2]);
		PlayerPrefs.SetInt ("upEnergy", Upgrades[3]);
		PlayerPrefs.SetInt ("upShroom", Upgrades[4]);
		PlayerPrefs.SetInt ("upRocket", Upgrades[5]);
		PlayerPrefs.SetInt ("upSmoke", Upgrades[6]);
		PlayerPrefs.SetInt ("upAlco", Upgrades[7]);
		PlayerPrefs.SetInt ("bupMagnet", Upgrade[0]);
		PlayerPrefs.SetInt ("bupMult", Upgrade[1]);
		PlayerPrefs.SetInt ("bupTime", Upgrade[2]);
		PlayerPrefs.SetInt ("bupEnergy", Upgrade[3]);
		PlayerPrefs.SetInt ("bupShroom", Upgrade[4]);
		PlayerPrefs.SetInt ("bupRocket", Upgrade[5]);
		PlayerPrefs.SetInt ("bupSmoke", Upgrade[6]);
		PlayerPrefs.SetInt ("bupAlco", Upgrade[7]);
		PlayerPrefs.SetInt ("Money", gold);
		PlayerPrefs.SetInt ("Orient", Ori);
		PlayerPrefs.SetString ("UB", Useb);
		PlayerPrefs.SetInt ("bM", badgestatus[5]);
		PlayerPrefs.SetInt ("bgS", badgestatus[10]);
		PlayerPrefs.SetInt ("bBS", badgestatus[8]);
		PlayerPrefs.SetInt ("bgA", badgestatus[14]);
		PlayerPrefs.SetInt ("bgSM", badgestatus[11]);
		PlayerPrefs.SetInt ("bgR", badgestatus[12]);
		PlayerPrefs.SetInt ("bgE", badgestatus[13]);
		PlayerPrefs.SetInt ("bL", badgestatus[3]);
		PlayerPrefs.SetInt ("bH", badgestatus[4]);
		PlayerPrefs.SetInt ("bEC", badgestatus[1]);
		PlayerPrefs.SetInt ("bER", badgestatus[0]);
		PlayerPrefs.SetInt ("bEB", badgestatus[2]);
		PlayerPrefs.SetInt ("bBC", badgestatus[6]);
		PlayerPrefs.SetInt ("bGC", badgestatus[7]);
		PlayerPrefs.SetInt ("bST", badgestatus[9]);
		PlayerPrefs.Save ();
	}
	public virtual  void  Main (){
	}
}
