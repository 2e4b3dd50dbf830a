using System;
using UnityEngine;

/// <summary>
/// The camera shake. colcol sets deadly and shaking on a crash and DeadMan clears them on the
/// revive; while shaking, the object jitters around where it stood and is put back after.
/// </summary>
[Serializable]
public class CameraShake : MonoBehaviour
{
	[NonSerialized]
	public static bool deadly;
	[NonSerialized]
	public static bool shaking;
	[NonSerialized]
	public static CameraShake Self;
	
	public float magnitude = 0.3f;
	public Vector3 restPosition;
	public bool moved;
	
	public virtual void Awake ()
	{
		Self = this;
	}
	
	public virtual void Shake ()
	{
		if (!moved) restPosition = transform.localPosition;
		moved = true;
		transform.localPosition = restPosition + new Vector3(UnityEngine.Random.Range(-magnitude, magnitude), UnityEngine.Random.Range(-magnitude, magnitude), 0);
	}
	
	public virtual void Update ()
	{
		if (shaking) Shake();
		else if (moved)
		{
			transform.localPosition = restPosition;
			moved = false;
		}
	}
}
