using UnityEngine;


[System.Serializable]
public class GameLoad : MonoBehaviour
{

	public static GameLoad Self;



	public void Awake ()
	{
	
		Self = this;
	
	}



	/// <summary>
	/// When no game is running yet, the visual prefab is spawned at the origin; tutorial is always
	/// set to true here.
	/// </summary>
	public void Start()
	{
		tutorial = true;
	
		if(!game)Instantiate (prefab, new Vector3(0,0, 0), Quaternion.identity);
	}
	
	/// <summary>
	/// Counts the loading countdown down with the game's time.
	/// </summary>
	public void Update()
	{
		if(decay > 0)decay -= Time.deltaTime;
	}
	
	/// <summary>
	/// A loading countdown. Other scripts treat values under 0.1 as meaning the game has finished
	/// loading.
	/// </summary>
	public static float decay = 5; 

	public GameObject prefab;
	//Load visual pregab 

	public static bool game = false;	//Game phase

	public GameObject tutorobj;

	public static bool tutorial = false;

}
