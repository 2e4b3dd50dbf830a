/*
 * Rotates about local Y only while unpaused and counts tleft down only then. It destroys itself
 * once tleft falls below 1, which is 39 unpaused seconds from the default 40.
 */
using UnityEngine;

[System.Serializable]
public class SpinVerFan : MonoBehaviour {
	public int gol;
	public float tleft;

	public SpinVerFan(){
		gol = 1;	
		tleft = 40;
		}
		
	public void FixedUpdate () {
		if(!GUIexp2.paused) {
			transform.Rotate(0, gol * Time.deltaTime, 0);
			tleft -= Time.deltaTime;
			}
		if(tleft < 1) {Destroy(gameObject);}
		}
	}
