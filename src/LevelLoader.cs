/*
 * Starts loading: resets the shared countdown and game flag, has the visual object pick and lay
 * out a hint, then loads the game scene asynchronously at low background priority.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelLoader : MonoBehaviour 
{
	public AsyncOperation loader;

	public IEnumerator Start ()
	{
		GameLoad.decay = 5;

		GameLoad.game = false;

		visual.BroadcastMessage("GetHint");
		visual.BroadcastMessage("Order");

		Application.backgroundLoadingPriority = ThreadPriority.Low;

		yield return StartCoroutine (Load());
	}

	public GameObject visual;

	public IEnumerator Load ()
	{
		Application.backgroundLoadingPriority = ThreadPriority.Low;

		loader = Application.LoadLevelAsync("game");
		
		yield return loader;
	}

	public int Ori;
}
