/*
 * A component with an empty Main method and no other behaviour.
 */
using UnityEngine;

public class settin : MonoBehaviour {


	void Main () {
	
	}
}
