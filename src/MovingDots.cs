/*
 * On Action, moves the Dot object to this object's position.
 */
using UnityEngine;

public class MovingDots : MonoBehaviour {
	public GameObject Dot;

	public virtual void  Action () {
		Dot.transform.position = transform.position;
	}
}
