/*
 * Runs a VR heads-up display of brake, life, score, rank and bonus indicators, plus two materials
 * whose cutoff shows energy and bonus time. Awake publishes the instance in Self. Update starts
 * BonusFollow whenever GUIexp2.bonustype differs from btype, and the coroutine copies the new type
 * into btype before its first yield.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GuiVR : MonoBehaviour {
	
	public static GuiVR Self;
	public GameObject normalactive;
	public GameObject normalinactive;
	public GameObject speedactive;
	public GameObject speedinactive;
	public GameObject shieldactive;
	public GameObject shieldinactive;
	public GameObject alcheactive;
	public GameObject alcheinactive;
	public GameObject timeactive;
	public GameObject timeinactive;
	
	public GameObject topnumtext;
	
	public GameObject[] topnums;
	public GameObject ScoreText;
	public GameObject textcoins;
	
	public Animator topnumanim;
	
	public GameObject breakes;
	public GameObject breakesOn;
	public GameObject breakesUn;
	public GameObject breakesUnOn;
	
	public GameObject[] lifearr;
	
	public Animator ComeAtMe;
	
	public GameObject unlife1;
	public GameObject unlife2;
	public GameObject unlife3;
	public GameObject unlife4;
	public GameObject unlife5;
	
	public Material guiMaterial;
	public Material bMaterial;
	
	public GameObject ScoreNumber;
	
	public GameObject[] bonuicons;
	
	public int btype;
	
	public Animator bonusstatusanim;
	
	public Animator LifesAnim;
	
	/// <summary>
	/// These lengths match the indices used: 11 rank objects for ShowFlag, 5 life icons for Lives,
	/// and 8 bonus icons for types 1 to 8.
	/// </summary>
	public GuiVR () {
		topnums = new GameObject[11];
		lifearr = new GameObject[5];
		bonuicons = new GameObject[8];
	}
	
	public void Awake () {
		Self = this;
	}
	
	public void Start () {
		normalactive.SetActive (false);
		normalinactive.SetActive (false);
		speedactive.SetActive (false);
		speedinactive.SetActive (false);
		shieldactive.SetActive (false);
		shieldinactive.SetActive (false);
		alcheinactive.SetActive (false);
		alcheactive.SetActive (false);
		timeactive.SetActive (false);
		timeinactive.SetActive (false);
		
		// Later checks override earlier ones, so the last set flag wins: bshield 1 with brocket 1
		// leaves the speed pair. With no flag set, breakes keeps its assigned object.
		if(badger.bshield==1){
			breakes = shieldinactive;
			breakesOn = shieldactive;
		}
		if(badger.brea==true){
			breakes = normalinactive;
			breakesOn = normalactive;
		}
		if(badger.bslowmo==1){
			breakes = timeinactive;
			breakesOn = timeactive;
		}
		if(badger.balche==1){
			breakes = alcheinactive;
			breakesOn = alcheactive;
		}
		if(badger.brocket==1){
			breakes = speedinactive;
			breakesOn = speedactive;
		}
		
		Input.compass.enabled = true;
		breakes.SetActive(true);
		}
	
	/// <summary>
	/// Shows one of the four brake objects and hides the rest. Bstate 2, or any value other than 0,
	/// 1, 3 and 4, leaves them all as they were.
	/// </summary>
	public void Brakes (int Bstate) {
		if(Bstate == 0) {
			breakes.SetActive(true);
			breakesOn.SetActive(false);
			breakesUn.SetActive(false);
			breakesUnOn.SetActive(false);
		}
		
		if(Bstate == 1) {
			breakes.SetActive(false);
			breakesOn.SetActive(true);
			breakesUn.SetActive(false);
			breakesUnOn.SetActive(false);
		}  
		
		if(Bstate == 3) {
			breakes.SetActive(false);
			breakesOn.SetActive(false);
			breakesUn.SetActive(true);
			breakesUnOn.SetActive(false);
		}
		
		if(Bstate == 4) {
			breakes.SetActive(false);
			breakesOn.SetActive(false);
			breakesUn.SetActive(false);
			breakesUnOn.SetActive(true);
		} 
	}

	/// <summary>
	/// Writes collision.fscore and the session coins, then zeroes GUIexp2.coinsession so later
	/// coins count from nothing. place selects one of the 11 rank objects and must be 0 to 10.
	/// </summary>
	public void ShowFlag(int place) {
		
		(topnumtext.GetComponent(typeof(TextMesh)) as TextMesh).text = "" + collision.fscore;
		(textcoins.GetComponent(typeof(TextMesh)) as TextMesh).text = "+ " + GUIexp2.coinsession;
		GUIexp2.coinsession = 0;
		
		topnumanim.Play("FlagAnimation-Release");
		
		for (int i=0; i<11; i++) {
			topnums[i].SetActive(false);
		}
		topnums[place].SetActive(true);
	}
		
	/// <summary>
	/// Does nothing at zero lives. lifearr[4] is used only when the maximum is one life.
	/// </summary>
	public void Lives (int lifess) {
		
		
		// Values above 4 match no branch but still play the appear animation, leaving the icons as
		// they were.
		if(lifess>0){
			if(lifess==1&&collision.maxLives>1){
				lifearr[0].SetActive(true);
				lifearr[1].SetActive(false);
				lifearr[2].SetActive(false);
				lifearr[3].SetActive(false);
			}
			if(lifess==2){
				lifearr[0].SetActive(true);
				lifearr[1].SetActive(true);
				lifearr[2].SetActive(false);
				lifearr[3].SetActive(false);
			}
			if(lifess==3){
				lifearr[0].SetActive(true);
				lifearr[1].SetActive(true);
				lifearr[2].SetActive(true);
				lifearr[3].SetActive(false);
			}
			if(lifess==4){
				lifearr[0].SetActive(true);
				lifearr[1].SetActive(true);
				lifearr[2].SetActive(true);
				lifearr[3].SetActive(true);
			}
			if(lifess==1&&collision.maxLives==1)lifearr[4].SetActive(true);
			
			
			LifesAnim.Play("LifeMenu-Appear");
		}
	}
	
	public void ScoreOn () {
		(ScoreNumber.GetComponent(typeof(Renderer)) as Renderer).enabled = true;
	}
	
	public void ScoreOff () {
		(ScoreNumber.GetComponent(typeof(Renderer)) as Renderer).enabled = false;
	}
	
	public void UpdateScore ( int number ) {	
		(ScoreNumber.GetComponent(typeof(TextMesh)) as TextMesh).text = ""+number;	
	}
	
	public void Update () {
		if(GUIexp2.bonustype != btype) StartCoroutine ( BonusFollow( GUIexp2.bonustype ) );
	}
	
	public void Score(int number) {
		(ScoreText.GetComponent(typeof(TextMesh)) as TextMesh).text = "X"+number;	
	}
	
	/// <summary>
	/// Example: 4 shows unlife1 to unlife4 and hides unlife5. 2 or 3 shows unlife1 to unlife3. 1
	/// shows only unlife5. 0 or less changes no icon. Lives then shows the same count.
	/// </summary>
	public void MaxLive (int number) {
		if (number > 1) {
		unlife4.SetActive(false);
		unlife5.SetActive(false);
		unlife1.SetActive(true);
		unlife2.SetActive(true);
		unlife3.SetActive(true);
			if (number >3) unlife4.SetActive(true);
		}
		if (number == 1) {
		unlife1.SetActive(false);
		unlife2.SetActive(false);
		unlife3.SetActive(false);
		unlife4.SetActive(false);
		unlife5.SetActive(true);
		}
		Lives(number);
	}
	
	/// <summary>
	/// InverseLerp from max down to 0 maps a full amount to cutoff 0 and zero to 1. With max 10 and
	/// number 2.5, the cutoff is 0.75.
	/// </summary>
	public void CutBonus( float number, float max) {
		bMaterial.SetFloat ("_Cutoff", Mathf.InverseLerp(max, 0, number));
	}
	
	public virtual IEnumerator  BonusFollow ( int number ){
		
		btype = GUIexp2.bonustype;
		if(GUIexp2.bonustype == 0) ComeAtMe.Play("VR-IndBonus-Disappear");
		
		// An icon that is already shown is hidden first: Disappear plays, and the swap waits 12
		// frames.
		if (bonusstatusanim.GetCurrentAnimatorStateInfo(0).IsName("BAnim-Appear")) {
		bonusstatusanim.Play("BAnim-Disappear");
		for(int i=0;i<12;i++) {
			yield return null;
		}
		}
		
		for (int i=0; i<bonuicons.Length; i++) {
		bonuicons[i].SetActive(false);
		}
		
		// Type n from 1 up lights bonuicons[n-1], so type 3 shows index 2. Type 0 or less hides
		// the indicator.
		int numberr = number-1;
		if(number>0&&numberr>=0) {
		bonuicons[numberr].SetActive(true);

		ComeAtMe.Play("VR-IndBonus-Appear");
		bonusstatusanim.Play("BAnim-Appear");
		}
		else ComeAtMe.Play("VR-IndBonus-Disappear");

		yield return null;
	}
	
	/// <summary>
	/// Same mapping against Makina.maxenergy: full energy gives cutoff 0, and no energy gives 1.
	/// </summary>
	public void CutBrakes( float number) {
		guiMaterial.SetFloat ("_Cutoff", Mathf.InverseLerp(Makina.maxenergy, 0, number));
	}
}
