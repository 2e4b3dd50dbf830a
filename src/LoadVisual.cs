using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadVisual : MonoBehaviour {

	public GameObject[] bages = new GameObject[27];

	public Color[] loadcolors = new Color[27];

	public GameObject[] effe = new GameObject[12];

	public GameObject bar;

	public float decay = 5f;

	public GameObject tap;

	public Animator tapanim;

	public Animator baranim;

	public GameObject textname;
	
	public GameObject textdescription;

	public bool loaded = false;

	public string[] hints = new string[20];

	public Animator anim;

	public bool wait;

	[System.NonSerialized]
	public static int hint;

	/// <summary>
	/// hint comes from GetHint in the range 3..29, so hintIndex is 0..26, matching the 27 badges
	/// and colours; 0 means no hint was picked, so it falls back to 3.
	/// </summary>
	public void Order()
	{
		if(hint == 0)hint = 3;
	
		int hintIndex = hint-3;
		
		
		for(int i = 0; i < 12; i++)effe[i].SetActive(false);
		
		// Only indices above 15 show an effect: 16..26 maps to effe 1..11, so effe[0] never
		// shows.
		if(hintIndex > 15)
		{
			effe[hintIndex-15].SetActive(true);
		}
		
		for(int i = 0; i < 27; i++)bages[i].SetActive(false);
		bages[hintIndex].SetActive(true);
		
		string locpre = TextManager.GetText(")loadingname" + hintIndex);
		if(locpre != null && locpre != string.Empty)
		{ // если значение перевода не пустое, то заменяем текст в TextMesh'e						
		locpre = locpre.Replace("<sep>", "\n");
		((TextMesh)textname.GetComponent(typeof(TextMesh))).text = string.Empty + locpre;
		}		
	
		locpre = TextManager.GetText(")loadingdis" + hintIndex);
		if(locpre != null && locpre != string.Empty)
		{ // если значение перевода не пустое, то заменяем текст в TextMesh'e						
		locpre = locpre.Replace("<sep>", "\n");
		((TextMesh)textdescription.GetComponent(typeof(TextMesh))).text = string.Empty + locpre;
		}		

		((Renderer)textname.GetComponent(typeof(Renderer))).material.color = loadcolors[hintIndex];
		
		
		anim = gameObject.GetComponent("Animator") as Animator;
		tapanim = tap.GetComponent("Animator") as Animator;
		baranim = bar.GetComponent("Animator") as Animator;
		
		baranim.Play("LoadBar-idle");
		tapanim.Play("TapText-off");
	}


	public void GetHint()
	{
		// The upper bound of Random.Range for ints is exclusive, giving values 3..29.
		hint = Random.Range(3,30);
	}

	/// <summary>
	/// Once the loading countdown is over, ends the loading screen a single time: into the
	/// tutorial when GameLoad asks for it, else straight into the run.
	/// </summary>
	public void Update()
	{
		if(GameLoad.decay < 0.1f && !loaded)
		{
			loaded = true;
			CallAnim();
			StartCoroutine(GameLoad.tutorial ? OffT() : Off());
		}
	}

	public void CallAnim()
	{
		if(baranim.GetCurrentAnimatorStateInfo(0).IsName("LoadBar-idle"))
		baranim.Play("LoadBar-fade");
		if(tapanim.GetCurrentAnimatorStateInfo(0).IsName("TapText-off"))
		tapanim.Play("TapTxt-Begin");
	}

	/// <summary>
	/// Fades out the loading screen, polling each frame until the "LoadingScreen-Off" state is
	/// reached, then resumes time and marks the game as started.
	/// </summary>
	public IEnumerator Off()
	{
		wait = true;
		
		anim.Play("LoadingScreen-FadeOut");
		
		while(wait == true)
		{
			if(anim.GetCurrentAnimatorStateInfo(0).IsName("LoadingScreen-Off"))wait = false;
			
			yield return null;
		}
		
		if(wait == false)
		{
			Time.timeScale = 1;
			gameObject.SetActive(false);
			
			GameLoad.game = true;
		}
	}


	/// <summary>
	/// Same fade as Off, but it leaves time frozen and opens the tutorial object instead of
	/// starting the game.
	/// </summary>
	public IEnumerator OffT()
	{
		wait = true;
		
		anim.Play("LoadingScreen-FadeOut");
		
		while(wait == true)
		{
			if(anim.GetCurrentAnimatorStateInfo(0).IsName("LoadingScreen-Off"))wait = false;
			
			yield return null;
		}
		
		if(wait == false)
		{
			Time.timeScale = 0;
			gameObject.SetActive(false);
			
			GameLoad.Self.tutorobj.SetActive(true);
			
			GameLoad.tutorial = true;
		}
	}
}
