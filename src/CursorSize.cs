/*
 * Eases an object's local depth and uniform scale toward targets set by Changes, keeping the scale
 * at 0.063 per unit of depth. Awake starts it at depth 2.12, and Update moves both values each
 * frame with SmoothDamp.
 */
using UnityEngine;

[System.Serializable]
public class CursorSize : MonoBehaviour {

	public static CursorSize Self;
	public float smoothTime = 0.9f;
	public float smoothTimes = 0.9f;
	private float yVelocity = 0.0f;
	private float yVelocitys = 0.0f;
	public float newPosition;
	public float newdistance;
	public float newscale;
	public float ScaleTarget;
	
	public void Awake () {
		Self = this;
		newdistance = 2.12f;
		Vector3 startPosition = transform.localPosition;
		startPosition.z = 2.12f;
		transform.localPosition = startPosition;
		Changes(2.12f);
	}
	
	public void Changes ( float distance) {
		newdistance = distance;
		// Example: distance 4 gives a target scale of 0.252.
		ScaleTarget = 0.063f*distance;
	}
	
	public void Update () {
		newPosition = Mathf.SmoothDamp(transform.localPosition.z,newdistance,ref yVelocity,smoothTime);
		Vector3 position = transform.localPosition;
		position.z = newPosition;
		transform.localPosition = position;
		
		newscale = Mathf.SmoothDamp(transform.localScale.z,ScaleTarget,ref yVelocitys,smoothTimes);
		transform.localScale = new Vector3(newscale, newscale, newscale);
	}
}
