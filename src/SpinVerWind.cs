/*
 * Pushes any Player-tagged collider that stays inside this trigger away from the object's centre,
 * with a force Re draws from 10 to 49.
 */
using UnityEngine;

[System.Serializable]
public class SpinVerWind : MonoBehaviour {
	public int force;
	
	public void Re () {
		force = Random.Range(10, 50);
		}
		
	public void OnTriggerStay ( Collider  other  ){
		if ( other.transform.tag == "Player"){
			var direction = transform.position - other.transform.position;
			// After normalising, the push depends only on force and not on how far inside the
			// player is.
			direction.Normalize();
			(( Rigidbody ) ( other.GetComponent (  typeof ( Rigidbody )  ) ) ).AddForce(direction * force * -1);
			}
		}
	}
