/*
 * Counts flights in the PlayerPrefs key Nfly at start and on each restart; once the static dead
 * flag is set, Update resets time scale, score, world and the collision list, and broadcasts Re to
 * this object and its children.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class Mortis : MonoBehaviour {
	public int Nflights;
	[NonSerialized] public static bool dead;

	public void Start()
	{
		Nflights=PlayerPrefs.GetInt("Nfly")+1;
		PlayerPrefs.SetInt("Nfly",Nflights);
		PlayerPrefs.Save();
	}
	public void Restart()
	{
		Time.timeScale=1;
		dead=false;
		collision.arr.Clear();
		gameObject.BroadcastMessage("Re");

		ScorebabyEX.trueScore=0;
		DeusExExp.baaaby=1;
		Nflights=PlayerPrefs.GetInt("Nfly")+1;
		PlayerPrefs.SetInt("Nfly",Nflights);
		PlayerPrefs.Save();
	}
	public void Update()
	{
		if(dead)
		{
			Restart();
		}
	}
	public void Main()
	{
	}
}
