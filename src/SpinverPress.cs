/*
 * Moves a press back and forth along its local Z. Above its start height maxup, it is clamped,
 * plays pr's particles and gets a negative speed. Below -8.5 it gets a positive speed. Each
 * reversal first waits a random pause.
 */
using UnityEngine;

[System.Serializable]
public class SpinverPress : MonoBehaviour {
	public AudioClip pressin;
	public AudioClip pressout;
	public float spin;
	public GameObject pr;
	
	public float wait;
	
	public float maxup;
		float maxdown;

		public SpinverPress () {
			maxdown = -8.5f;
		}

	public void Re () {
		spin = Random.Range(-0.1f,-30);
		}
		
	// Use this for initialization
	public void Start () {
		// The top limit is the placed local z, so each press keeps the height it was given in the
		// scene.
		maxup = transform.localPosition.z;
		}
		
	public void FixedUpdate () {
		// After the clamp, z equals maxup rather than exceeding it, so this branch runs once per
		// arrival at the top.
		if(transform.localPosition.z > maxup){
			spin = Random.Range(-1,-9);
			wait = Random.Range(0.001f, 1.0f);
			Vector3 pos = transform.localPosition;
			pos.z = maxup;
			transform.localPosition = pos;
			(( ParticleSystem )(pr.GetComponent(typeof(ParticleSystem)))).Play();
			}
		if(transform.localPosition.z<maxdown){
			spin = Random.Range(20,35);
			wait = Random.Range(0.001f, 0.5f);
			}
		if(wait > 0)wait -= Time.deltaTime;
		// Movement resumes only when wait has counted down to zero or below.
		if(wait < 0 || wait == 0)transform.Translate(Vector3.forward * Time.deltaTime * spin);
		}
	}
