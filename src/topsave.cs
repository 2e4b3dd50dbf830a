/*
 * Keeps a top-five score table in PlayerPrefs. Top builds a list from the five saved scores and
 * the current ScorebabyEX.score, sorts it and prints it. Save writes the first five entries back,
 * so the lowest of the six drops out. Save reads arr, so Top must fill it first.
 */
using UnityEngine;

[System.Serializable]
public class topsave : MonoBehaviour {
	
	public int ScoreCounter;
	
	public UnityScript.Lang.Array arr;
	
	public GameObject target;
	
	public topsave () {
		arr = new UnityScript.Lang.Array();
	}
	
	/// <summary>
	/// Collects the five stored scores plus the current one, sorted highest first, afresh on each
	/// call. PlayerPrefs.GetInt gives 0 for keys never saved.
	/// </summary>
	public void Top () {
		target = GameObject.Find("man");
		arr.Clear();
		arr.Push(PlayerPrefs.GetInt("Player Score1"));
		arr.Push(PlayerPrefs.GetInt("Player Score2"));
		arr.Push(PlayerPrefs.GetInt("Player Score3"));
		arr.Push(PlayerPrefs.GetInt("Player Score4"));
		arr.Push(PlayerPrefs.GetInt("Player Score5"));
		arr.Push(ScorebabyEX.score);
		// Sort then Reverse gives descending order. For example, saved 50, 40, 30, 20, 10 with a
		// current score of 35 becomes 50, 40, 35, 30, 20, 10, and Save keeps 50, 40, 35, 30, 20.
		arr.Sort();
		arr.Reverse();
		foreach(object item in arr) { int a = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(item); print(a); }
	}
	
	
	public void Save () {
	PlayerPrefs.SetInt("Player Score1", (Boo.Lang.Runtime.RuntimeServices.UnboxInt32((arr[0]))));
	PlayerPrefs.SetInt("Player Score2", (Boo.Lang.Runtime.RuntimeServices.UnboxInt32((arr[1]))));
	PlayerPrefs.SetInt("Player Score3", (Boo.Lang.Runtime.RuntimeServices.UnboxInt32((arr[2]))));
	PlayerPrefs.SetInt("Player Score4", (Boo.Lang.Runtime.RuntimeServices.UnboxInt32((arr[3]))));
	PlayerPrefs.SetInt("Player Score5", (Boo.Lang.Runtime.RuntimeServices.UnboxInt32((arr[4]))));
	PlayerPrefs.Save();
	}
	
	
}
