/*
 * Spins about local Y at a speed Re draws from minspeed to maxspeed minus one, times 10 degrees
 * per second, and stands still while paused.
 */
using UnityEngine;

[System.Serializable]
public class SpinVerI : MonoBehaviour {
	public float gol;
	public int maxspeed;
	public int minspeed;
	
	public void Re () {
		gol = Random.Range(minspeed, maxspeed) * 10;
		}
		
	public void FixedUpdate () {
		if(!GUIexp2.paused) transform.Rotate(0, gol * Time.deltaTime, 0);
		}
	}
