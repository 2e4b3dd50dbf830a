/*
 * Pushes targetAlpha onto the renderer material's alpha, keeping its colour, only on frames where
 * the value has changed.
 */
using UnityEngine;

[System.Serializable]
public class TextAlphaAnimation : MonoBehaviour
{
	public float lastAlpha;
	public float targetAlpha;
	
	public virtual void Update ()
	{
		if (lastAlpha != targetAlpha)
		{
			lastAlpha = targetAlpha;
			Color col = GetComponent<Renderer>().material.color;
		    col.a = targetAlpha;
		    GetComponent<Renderer>().material.color = col;
		}
	}
}
