/*
 * Drives the scene's fog and ambient light colors. Each frame it drifts two blend factors, side
 * and tide, around 0 to 1, picks a target color for the current world (read from DeusExExp.baaaby)
 * between that world's pair of colors, and eases the live colors toward it. While shroom.fbonus is
 * set, Foge, repeated every second from Main, gives the fog a random target color, and the fog end
 * distance is left alone.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class Fog : MonoBehaviour {
 	public Color world1=new Color(0f,.49f,1f);
 	public Color sworld1=new Color(0f,.9f,.5f);
 	public Color ambient1=new Color(0f,.49f,1f);
 	public Color sambient1=new Color(0f,.49f,1f);
 	public Color world2=new Color(1f,.6f,.3f);
 	public Color sworld2=new Color(1f,.6f,.3f);
 	public Color ambient2=new Color(1f,.6f,.3f);
 	public Color sambient2=new Color(1f,.6f,.3f);
 	public Color world3=new Color(.15f,.55f,.39f);
 	public Color sworld3=new Color(.15f,.55f,.39f);
 	public Color ambient3=new Color(.15f,.55f,.39f);
 	public Color sambient3=new Color(.15f,.55f,.39f);
 	public Color fogbonus;
 	public float s=.005f,side=.5f,d=.005f,tide=.5f;
    public Color desirecolor = new Color(0.2f, 0.3f, 0.4f);
    public Color currentcolor;
	public Color desirecoloramb = new Color(0.2f, 0.3f, 0.4f);
	public Color currentcoloramb;
    public float t;
    public float duration = 5.0f;
    public int cworld=1;
    public float fogdensity;
    public float fogend;
	public float fogstart;
	
	public void Foge () 
	{
		if(shroom.fbonus){
			fogbonus=new Color(UnityEngine.Random.Range(0f,1f),UnityEngine.Random.Range(0f,1f),UnityEngine.Random.Range(0f,1f));
			desirecolor=fogbonus;
			t=0;
		}
	}
	public void Start()
	{
		fogbonus=new Color(UnityEngine.Random.Range(0f,1f),UnityEngine.Random.Range(0f,1f),UnityEngine.Random.Range(0f,1f));
		if (RenderSettings.fogEndDistance != fogend){
			RenderSettings.fogEndDistance = fogend;
		}
		if (RenderSettings.fogDensity != fogdensity){
			RenderSettings.fogDensity = fogdensity;
		}
		if (RenderSettings.fogStartDistance != fogstart){
			RenderSettings.fogStartDistance = fogstart;
		}

	}
	public void Update () 
	{ if(!shroom.fbonus){
		// Fog end steps 2 units per frame toward fogend and then holds within the band from
		// fogend-10 to fogend, e.g. fogend 100 settles between about 90 and 100.
		if(RenderSettings.fogEndDistance>fogend){RenderSettings.fogEndDistance-=2;}
		if(RenderSettings.fogEndDistance<fogend-10){RenderSettings.fogEndDistance+=2;}
		}
		if (RenderSettings.fogDensity != fogdensity){
			RenderSettings.fogDensity = fogdensity;
		}
		if (RenderSettings.fogStartDistance != fogstart){
			RenderSettings.fogStartDistance = fogstart;
		}
		// When side leaves 0..1 the drift s flips sign and pushes it back, with random jitter of
		// up to 0.005 either way on top.
		if(side>1){s=-.005f;}
		if(side<0){s=.005f;}
		side+=UnityEngine.Random.Range(-.005f,.005f)+s;
		if(cworld!=DeusExExp.baaaby)
		{
			cworld=DeusExExp.baaaby;
			t=0;
		}
		if(!shroom.fbonus){
		if(cworld==1){desirecolor=Color.Lerp(world1,sworld1,side);}
		if(cworld==2){desirecolor=Color.Lerp(world2,sworld2,side);}
		if(cworld==3){desirecolor=Color.Lerp(world3,sworld3,side);}
		}
		// t climbs to 1 over duration seconds and drops to 0 on a world change; because each lerp
		// starts from the already-moved current color, the colors close in faster as t grows.
		if(t<1){t+=Time.deltaTime/duration;}
		currentcolor=Color.Lerp(currentcolor,desirecolor,t);
		RenderSettings.fogColor=currentcolor;
		if(tide>1){d=-.005f;}
		if(tide<0){d=.005f;}
		tide+=UnityEngine.Random.Range(-.005f,.005f)+d;
		if(cworld!=DeusExExp.baaaby)
		{
			cworld=DeusExExp.baaaby;
			t=0;
		}
		if(cworld==1){desirecoloramb=Color.Lerp(ambient1,sambient1,tide);}
		if(cworld==2){desirecoloramb=Color.Lerp(ambient2,sambient2,tide);}
		if(cworld==3){desirecoloramb=Color.Lerp(ambient3,sambient3,tide);}
		currentcoloramb=Color.Lerp(currentcoloramb,desirecoloramb,t);
		RenderSettings.ambientLight=currentcoloramb;
}
	public void Main()
	{
		InvokeRepeating("Foge",1,1);
	}
}
