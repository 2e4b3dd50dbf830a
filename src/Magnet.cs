/*
 * Pulls nearby pickups toward this object through its trigger sphere. While the static avBonus is
 * set, the sphere and pull speed grow, more when avBonusUp is set, the matching particle effect
 * plays, and durLeft counts down at five per second until the bonus ends. Makina.shield enlarges
 * both further and cancels the countdown, and Alche sends Golden to touched objects not tagged
 * Magnet.
 */
using UnityEngine;
using System;

[Serializable]
public class Magnet : MonoBehaviour {
	public GameObject MagnetFX;
	public GameObject MagnetUpFX;
	[NonSerialized] public static bool avBonus, avBonusUp;
	public float speed;
	public SphereCollider Sphere;
	[NonSerialized] public static bool Alche;
	[NonSerialized] public static float durLeft;
	
	public void Start()
	{
		Sphere=(SphereCollider)GetComponent(typeof(SphereCollider));
	}
	public void Re()
	{Alche=false;}
	public void Update()
	{
		if((!Makina.slowingdown)){Alche=false;}
		if(avBonus)
		{durLeft-=Time.deltaTime*5;
		GUIexp2.bonustype=9;
		if(!avBonusUp)
		{
			if(!((ParticleSystem)MagnetFX.GetComponent(typeof(ParticleSystem))).isPlaying){((ParticleSystem)MagnetFX.GetComponent(typeof(ParticleSystem))).Play();}
		Sphere.radius=4;speed=0.5f;
		}
		else
		{
			if(!((ParticleSystem)MagnetUpFX.GetComponent(typeof(ParticleSystem))).isPlaying){((ParticleSystem)MagnetUpFX.GetComponent(typeof(ParticleSystem))).Play();}
		Sphere.radius=12;speed=1.5f;	
		}



   		// Below 0.1 the bonus ends: both effects stop, speed goes to 0 and the upgraded flag
   		// clears.
   		if(durLeft<0.1f)
   		{avBonus=false;durLeft=0;((ParticleSystem)MagnetFX.GetComponent(typeof(ParticleSystem))).Stop();((ParticleSystem)MagnetUpFX.GetComponent(typeof(ParticleSystem))).Stop();speed=0;avBonusUp=false;}	
		}

		if(Makina.shield)
		{if(avBonus){durLeft+=Time.deltaTime*5;}
		Sphere.radius=15;speed=1.8f;}
		if(!Makina.shield&&!avBonus){speed=0;}
	}
	public void OnTriggerStay(Collider other)
	{
		if((avBonus) && (other.transform.tag=="Magnet"))
		{other.transform.position=Vector3.MoveTowards(other.transform.position,transform.position,speed);}
		// With a shield, Bonus-tagged objects are pulled as well as Magnet ones.
		if(Makina.shield){if((other.transform.tag=="Magnet")||(other.transform.tag=="Bonus")){other.transform.position=Vector3.MoveTowards(other.transform.position,transform.position,speed);}}
		if((Alche)&&(other.transform.tag!="Magnet")){other.SendMessage("Golden",SendMessageOptions.DontRequireReceiver);}
	}
	public void Main()
	{
	}
}
