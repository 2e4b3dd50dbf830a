/*
 * Toggles every Rigidbody under this object between kinematic without gravity (Reborn, also run on
 * Start) and free physics with gravity (killRagdoll).
 */
using UnityEngine;

[System.Serializable]
public class rigcontr : MonoBehaviour
{
	public Component[] boneRig;
	
	public virtual void Start ()
	{
		// получить массив кости
		boneRig = gameObject.GetComponentsInChildren(typeof(Rigidbody));
		Reborn();
	}
	
	public virtual void Reborn ()
	{
		// сделать кости кинематическими
		foreach (Rigidbody ua in boneRig)
		{
			ua.isKinematic = true;
			ua.useGravity = false;
		}
	}
	
	// включить физику рэгдолла
	public virtual void killRagdoll ()
	{
		foreach (Rigidbody ua in boneRig)
		{
			ua.useGravity = true;
			ua.isKinematic = false;
		}
	}
}
