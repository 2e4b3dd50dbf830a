/*
 * Turns the object about its local Z axis at a steady 1250 degrees per second, scaled by frame
 * time.
 */
using UnityEngine;

[System.Serializable]
public class SpinVerDrill : MonoBehaviour {
	public float gol;

	public SpinVerDrill () {
		gol = 1250;
		}

	public void FixedUpdate () {
		transform.Rotate(0, 0, gol * Time.deltaTime);
		 }
	}
