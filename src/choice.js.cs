/*
 * When the player enters the trigger, copies the x and z of the wall chosen by fork into
 * DeusExExp, stores its y lowered by 60 in lastOne, and clears DeusExExp.shit whatever fork is.
 */
using UnityEngine;

[System.Serializable]
public class choice : MonoBehaviour
{
	public int fork;
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.transform.tag == "Player")
		{
			if (fork == 1)
			{
				DeusExExp.choX = DeusExExp.wa1l.x;
				DeusExExp.lastOne = DeusExExp.wa1l.y - 60;
				DeusExExp.choZ = DeusExExp.wa1l.z;
			}
			if (fork == 2)
			{
				DeusExExp.choX = DeusExExp.wa2l.x;
				DeusExExp.lastOne = DeusExExp.wa2l.y - 60;
				DeusExExp.choZ = DeusExExp.wa2l.z;
			}	
			if (fork == 3)
			{
				DeusExExp.choX = DeusExExp.wa3l.x;
				DeusExExp.lastOne = DeusExExp.wa3l.y - 60;
				DeusExExp.choZ = DeusExExp.wa3l.z;
			}	
			DeusExExp.shit = false;
		}
	}
}
