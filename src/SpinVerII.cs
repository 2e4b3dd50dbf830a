/*
 * Spins about local Y at a random -300 to 290 degrees per second. It draws a new speed whenever a
 * counter, raised by 1 to 44 each physics step, passes 1000.
 */
using UnityEngine;

[System.Serializable]
public class SpinVerII : MonoBehaviour {
	public float gol;
	public float spin;
	
	// Use this for initialization
	public void Start () {
		gol = Random.Range(-30, 30) * 10;
		}
		
	public void FixedUpdate () {
		spin +=  Random.Range(1, 45);
		if(spin > 1000){
			gol = Random.Range(-30, 30) * 10;
			spin = 0;
			}
		transform.Rotate(0, gol * Time.deltaTime, 0);
		}
	}
