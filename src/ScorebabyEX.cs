/*
 * Keeps the score earned by downward travel, a multiplier capped at 10 that decays over time, and
 * the floating point popups. LateUpdate adds each frame's descent times bonus to trueScore, and
 * ChangeM passes the multiplier to GUIexp2 and recomputes bonus. Two text meshes with animators
 * csa1 and csa2 take turns showing popups: ComScore shows a pickup at once, while Peri, repeated
 * each second from Main, flushes the stored perScore.
 */
using UnityEngine;
using System;
using Boo.Lang;
[Serializable]
public class ScorebabyEX : MonoBehaviour {
	[NonSerialized] public static ScorebabyEX Self;
	public GameObject comName1,comName2,comScore1,comScore2;
	[NonSerialized] public static int score, perScore;
	public Animator cna1,cna2,csa1,csa2;
	[NonSerialized] public static int mscore=1;
	[NonSerialized] public static float trueScore,bonus=1;
	public float current,bDuration,bbonus;
	public string[] Comments=new string[20];
	public string[] russian=new string[20];
	public Color[] colorsbonus=new Color[15];
	public Color percolor;
	public int v=1,p=2;
	
	/// <summary>
	/// bonus is the multiplier times bbonus, e.g. mscore 3 with bbonus 1 gives 3; any bonus above 1
	/// sets GUIexp2's size to 11.
	/// </summary>
	public void ChangeM()
	{
	GUIexp2.Self.scoreM=(int) mscore;
	GUIexp2.Self.Multiply();
	bonus=mscore*bbonus;
	if(bonus>1)
	{
		GUIexp2.Self.size=11;
	}
	}
	public void Peri()
	{
		// Nothing happens while perScore is 0. If comScore2 is visible (alpha not 0) it fades out
		// and comScore1 takes the popup; otherwise comScore2 takes it and a visible comScore1
		// fades.
		if(perScore>0)
		{
		if(((Renderer)comScore2.GetComponent(typeof(Renderer))).material.color.a!=0)
		{
			csa2.Play("Score-ScoreFadeOut");
			((TextMesh)comScore1.GetComponent(typeof(TextMesh))).text="+"+perScore;
			Color color=((TextMesh)comScore1.GetComponent(typeof(TextMesh))).color;
			// Only r, g and b come from percolor, so the text keeps the alpha that the fade clips
			// drive.
			color.r=percolor.r;
			((TextMesh)comScore1.GetComponent(typeof(TextMesh))).color=color;
			color=((TextMesh)comScore1.GetComponent(typeof(TextMesh))).color;
			color.g=percolor.g;
			((TextMesh)comScore1.GetComponent(typeof(TextMesh))).color=color;
			color=((TextMesh)comScore1.GetComponent(typeof(TextMesh))).color;
			color.b=percolor.b;
			((TextMesh)comScore1.GetComponent(typeof(TextMesh))).color=color;
			csa1.Play("Score-ScoreFadeIn");
			perScore=0;
		}
		if(((Renderer)comScore2.GetComponent(typeof(Renderer))).material.color.a==0)
		{
			if(((Renderer)comScore1.GetComponent(typeof(Renderer))).material.color.a!=0){csa1.Play("Score-ScoreFadeOut");}
			((TextMesh)comScore2.GetComponent(typeof(TextMesh))).text="+"+perScore;
			Color color=((TextMesh)comScore2.GetComponent(typeof(TextMesh))).color;
			color.r=percolor.r;
			((TextMesh)comScore2.GetComponent(typeof(TextMesh))).color=color;
			color=((TextMesh)comScore2.GetComponent(typeof(TextMesh))).color;
			color.g=percolor.g;
			((TextMesh)comScore2.GetComponent(typeof(TextMesh))).color=color;
			color=((TextMesh)comScore2.GetComponent(typeof(TextMesh))).color;
			color.b=percolor.b;
			((TextMesh)comScore2.GetComponent(typeof(TextMesh))).color=color;
			csa2.Play("Score-ScoreFadeIn");
			perScore=0;
		}
		ScoreCall.Self.Animatescore();
		}
	}
	public void ComScore(int pointsamount,int colored,int name)
	{
		// Colors 7, 2, 8 and 9 also become the tint for later Peri popups; colored indexes
		// colorsbonus, so it must be below that array's length.
		if((colored==7)||(colored==2)||(colored==8)||(colored==9))
		{
			percolor.r=colorsbonus[colored].r;
			percolor.g=colorsbonus[colored].g;
			percolor.b=colorsbonus[colored].b;
		}
		// A visible comScore1 first gets the fade-out clip matching whichever fade-in it is
		// playing.
		if(((Renderer)comScore1.GetComponent(typeof(Renderer))).material.color.a!=0)
		{
		if(csa1.GetCurrentAnimatorStateInfo(0).IsName("Score-ScoreFadeIn")){csa1.Play("Score-ScoreFadeOut");}
		if(csa1.GetCurrentAnimatorStateInfo(0).IsName("Score-MoneyFadeIn")){csa1.Play("Score-MoneyFadeOut");}
		if(csa1.GetCurrentAnimatorStateInfo(0).IsName("Score-EnergyFadeIn")){csa1.Play("Score-EnergyFadeOut");}
		}
		Color color=((TextMesh)comScore2.GetComponent(typeof(TextMesh))).color;
		color.r=colorsbonus[colored].r;
		((TextMesh)comScore2.GetComponent(typeof(TextMesh))).color=color;
		color=((TextMesh)comScore2.GetComponent(typeof(TextMesh))).color;
		color.g=colorsbonus[colored].g;
		((TextMesh)comScore2.GetComponent(typeof(TextMesh))).color=color;
		color=((TextMesh)comScore2.GetComponent(typeof(TextMesh))).color;
		color.b=colorsbonus[colored].b;
		((TextMesh)comScore2.GetComponent(typeof(TextMesh))).color=color;
		// Text depends on colored: 1 shows X plus the amount, 3 and 12 show a percent with the
		// energy clip, 5 and 11 use the money clip, and any other value shows a plus with the
		// score clip; e.g. ComScore(2,1,0) shows X2.
		if((colored==1)||(colored==12)||(colored==3)||(colored==11)||(colored==5))
		{
		}
		else
		{((TextMesh)comScore2.GetComponent(typeof(TextMesh))).text="+"+pointsamount;csa2.Play("Score-ScoreFadeIn");}
		if((colored==5)||(colored==11))
		{((TextMesh)comScore2.GetComponent(typeof(TextMesh))).text="+"+pointsamount;csa2.Play("Score-MoneyFadeIn");}
		if(colored==1)
		{((TextMesh)comScore2.GetComponent(typeof(TextMesh))).text="X"+pointsamount;csa2.Play("Score-ScoreFadeIn");}
		if((colored==3)||(colored==12))
		{((TextMesh)comScore2.GetComponent(typeof(TextMesh))).text="+"+pointsamount+"%";csa2.Play("Score-EnergyFadeIn");}
		// When comScore1 was visible it is given the same popup too, and a visible comScore2 is
		// faded back out.
		if(((Renderer)comScore1.GetComponent(typeof(Renderer))).material.color.a!=0)
		{
			if(((Renderer)comScore2.GetComponent(typeof(Renderer))).material.color.a!=0)
			{
			if(csa2.GetCurrentAnimatorStateInfo(0).IsName("Score-ScoreFadeIn")){csa2.Play("Score-ScoreFadeOut");}
			if(csa2.GetCurrentAnimatorStateInfo(0).IsName("Score-MoneyFadeIn")){csa2.Play("Score-MoneyFadeOut");}
			if(csa2.GetCurrentAnimatorStateInfo(0).IsName("Score-EnergyFadeIn")){csa2.Play("Score-EnergyFadeOut");}
			}
			color=((TextMesh)comScore1.GetComponent(typeof(TextMesh))).color;
			color.r=colorsbonus[colored].r;
			((TextMesh)comScore1.GetComponent(typeof(TextMesh))).color=color;
			color=((TextMesh)comScore1.GetComponent(typeof(TextMesh))).color;
			color.g=colorsbonus[colored].g;
			((TextMesh)comScore1.GetComponent(typeof(TextMesh))).color=color;
			color=((TextMesh)comScore1.GetComponent(typeof(TextMesh))).color;
			color.b=colorsbonus[colored].b;
			((TextMesh)comScore1.GetComponent(typeof(TextMesh))).color=color;
			if((colored==1)||(colored==12)||(colored==3)||(colored==11)||(colored==5))
			{
			}
			else
			{((TextMesh)comScore1.GetComponent(typeof(TextMesh))).text="+"+pointsamount;csa1.Play("Score-ScoreFadeIn");}
			if((colored==5)||(colored==11))
			{((TextMesh)comScore1.GetComponent(typeof(TextMesh))).text="+"+pointsamount;csa1.Play("Score-MoneyFadeIn");}
			if(colored==1)
			{((TextMesh)comScore1.GetComponent(typeof(TextMesh))).text="X"+pointsamount;csa1.Play("Score-ScoreFadeIn");}
			if((colored==3)||(colored==12))
			{((TextMesh)comScore1.GetComponent(typeof(TextMesh))).text="+"+pointsamount+"%";csa1.Play("Score-EnergyFadeIn");}
		}
	}
	public void RandomColor()
	{
		float r1=UnityEngine.Random.Range(0.8f,1);
		float g1=UnityEngine.Random.Range(0.8f,1);
		float b1=UnityEngine.Random.Range(0.8f,1);
		colorsbonus[15]=new Color(r1,g1,b1);
	}
	public void Re()
	{
		Self=this;
		// bbonus is 1 plus 2.5 per badger.bhardcore, e.g. bhardcore 1 gives 3.5, so bonus is 3.5
		// at mscore 1.
		bbonus=1+badger.bhardcore*2.5f;
		bonus=mscore*bbonus;
		current=0;score=0;trueScore=0;
	}
	public void Start () {
		Re();
		// On a Russian system language, Comments is overwritten with the russian entries, all but
		// the last two.
		var lang=Application.systemLanguage.ToString();
		if(lang=="Russian")
		{
		for(var i=0;i<(russian.Length-2);i++)
		{
			Comments[i]=russian[i];
		}
		}
		csa1=(Animator)comScore1.GetComponent("Animator");
		csa2=(Animator)comScore2.GetComponent("Animator");

	}
	public void LateUpdate () {
		if(!NyanLevel.Nya)
		{
		// current holds last frame's y, so current minus y is this frame's descent; e.g. going
		// from y -100 to -104 adds 4 times bonus to trueScore. Scoring pauses while NyanLevel.Nya
		// is set.
		current-=transform.position.y;
		trueScore+=current*bonus;
		score=(int)trueScore;
		current=transform.position.y;
		}
		// The multiplier is capped at 10, and the bonus follows the capped value.
		if(mscore>10){mscore=10;ChangeM();}
		if(mscore==1){bDuration=0;}
		// Above 1, bDuration counts down outside NyanLevel.Nya, and once under 0.1 it resets to 45
		// seconds while mscore drops by one, e.g. 5 to 4, with ChangeM recomputing bonus.
		if(mscore>1)
		{
		if(!NyanLevel.Nya){bDuration-=Time.deltaTime;}
		if((bDuration<0.1f)&&(mscore>1))
        {bDuration=45;mscore-=1;ChangeM();}
		}
	}
	public void Main()
	{
		InvokeRepeating("Peri",2,1);
	}
}
