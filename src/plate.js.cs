/*
 * Restores a platform to its saved local position with gravity off in Re, lets it fall after any
 * collision, and hides it from Check once no camera renders it.
 */
using UnityEngine;

[System.Serializable]
public class plate : MonoBehaviour
{
	public Vector3 pos;
	
	public virtual void Start ()
	{
		// A zero vector means no position is stored yet.
		if (pos == new Vector3(0, 0, 0))
			pos = transform.localPosition;
	}
	
	public virtual void Re ()
	{
		if (pos != new Vector3(0, 0, 0))
			transform.localPosition = pos;
		gameObject.SetActive(true);
		( ( Rigidbody ) GetComponent(typeof(Rigidbody))).useGravity = false;
	}
	
	public virtual void Check ()
	{
		if (
		    !
		    	((Renderer) GetComponent(typeof(Renderer))).isVisible)
			gameObject.SetActive(false);
	}
	
	public virtual void OnCollisionEnter (Collision collision)
	{
		( ( Rigidbody ) GetComponent(typeof(Rigidbody))).useGravity = true;
	}
	
	public virtual void Main ()
	{
	    InvokeRepeating("Check", 2, 1);
	}
}
