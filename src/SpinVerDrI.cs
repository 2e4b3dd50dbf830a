/*
 * Spins about local Y at the speed Re picks. With maxspeed 15, that is a whole number from -15 to
 * 14, times 10 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class SpinVerDrI : MonoBehaviour {
	public float gol;
	public int maxspeed;

	public SpinVerDrI () {
		maxspeed = 15; 
		}

	public void Re () {
		gol = Random.Range(maxspeed * -1, maxspeed) * 10;
		}

	public void FixedUpdate () {
		transform.Rotate(0, gol * Time.deltaTime, 0);
		 }
	}
