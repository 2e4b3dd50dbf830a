/*
 * Once go is set, waits a random delay and then moves forward at speed spin until local z reaches
 * max. It plays pr's particles only once per Re.
 */
using UnityEngine;

[System.Serializable]
public class SpinVerDrillMain : MonoBehaviour {
	public GameObject pr;

	public float spin;
	public bool go;
	private float wait;
	public float max;
	public bool prpr;

	public SpinVerDrillMain () {
		max = 7; 
		}

	public void Re () {
		prpr = false;
		wait = Random.Range(0.0f,0.45f);
		// The int overload of Random.Range excludes the upper bound, so the speed is 12 to 20
		// units per second.
		spin = Random.Range(12,21);
		go = false;
		}

	public void FixedUpdate () {
		if(go){
			if(wait > 0)wait -= Time.deltaTime;
			if(wait < 0 || wait == 0){
				if(transform.localPosition.z < max)transform.Translate(Vector3.forward * Time.deltaTime * spin);
				if((pr != null) && (!prpr)){
					(( ParticleSystem )(pr.GetComponent(typeof(ParticleSystem)))).Play();
					prpr = true;
					}
				}	
			}
		 }
	}
