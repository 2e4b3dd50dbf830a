/*
 * Logs the current local hour, in two-digit 24-hour form, once at start.
 */
using UnityEngine;

[System.Serializable]
public class DatatimeNow : MonoBehaviour{
	public virtual void Start ()
	{
		Debug.Log(System.DateTime.Now.ToString("HH"));
	}

	public virtual void Update ()
	{

	}
}
