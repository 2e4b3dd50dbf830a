/*
 * Adds 500 times ScorebabyEX.bonus to trueScore when the Player touches it, then deactivates
 * itself and its children.
 */
using UnityEngine;

[System.Serializable]
public class Spot1 : MonoBehaviour {
	public void OnTriggerEnter ( Collider  other  ){
		if ( other.transform.tag == "Player"){
			ScorebabyEX.trueScore += 500 * ScorebabyEX.bonus;
			gameObject.SetActiveRecursively(false);
			}
		}
	}
