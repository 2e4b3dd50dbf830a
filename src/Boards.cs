/*
 * Runs a breakable board. Start records each fragment's local position and hides the fragment. Re
 * puts fragments back at those positions, hidden and without gravity, and makes the board visible
 * and solid again. When an object tagged Player enters the trigger, the board halves game time and
 * hides itself. It also starts the particle effect and releases the fragments to fall.
 */
using UnityEngine;

[System.Serializable]
public class Boards : MonoBehaviour {
	public GameObject[] fragments= new GameObject[1];
	public Vector3[] fpositions;
	public GameObject pr;
	public void  Start (){
		fpositions = new Vector3[fragments.Length];
		for (int i= 0; i < fragments.Length; i++){
			fpositions[i] = fragments[i].transform.localPosition;
			fragments[i].SetActive(false);
		}

		Re();
	}

	public void  Re (){
		// Rebuilds the saved positions if the fragment array changed size after they were
		// recorded.
		if(fpositions.Length != fragments.Length){
			fpositions = new Vector3[fragments.Length];
			for (int i= 0; i < fragments.Length; i++){
				fpositions[i] = fragments[i].transform.localPosition;
				fragments[i].SetActive(false);
			}
		}
		for (int i= 0; i < fragments.Length; i++){
			fragments[i].transform.localPosition = fpositions[i];
			// Gravity is switched off as the board is reset, so fragments stay still until the
			// board breaks.
			fragments[i].GetComponent<Rigidbody>().useGravity = false;
			fragments[i].SetActive(false);
		}

		GetComponent<Collider>().enabled = true;
		GetComponent<Renderer>().enabled = true;
	}

	public void  OnTriggerEnter ( Collider other  ){
		if (other.transform.tag == "Player"){
			Time.timeScale = 0.5f;
			timebonus.waait = 1;
			GetComponent<Renderer>().enabled = false;
			pr.GetComponent<ParticleSystem>().Play();
			GetComponent<Collider>().enabled = false;
			for (int i= 0; i < fragments.Length; i++){
				fragments[i].SetActive(true);
				fragments[i].GetComponent<Rigidbody>().useGravity = true;
			}
		} 
	}

	public void  Main (){
	}
}
