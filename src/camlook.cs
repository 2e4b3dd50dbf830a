/*
 * Turns this object each frame to face the object named rer, which Awake finds once by name.
 */
using UnityEngine;

public class camlook : MonoBehaviour {
	
	public GameObject LookTarget;
	public Vector3 TargetPosition;
	public void Awake () {
		
		
		LookTarget = GameObject.Find("rer");
	}

	public void  Update (){
		TargetPosition = LookTarget.transform.position;
		transform.LookAt(TargetPosition);
	}
	
}
