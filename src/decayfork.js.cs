/*
 * Deactivates this object and its children once target is 200 or more units below the height
 * recorded by Re.
 */
using UnityEngine;

[System.Serializable]
public class decayfork : MonoBehaviour
{
	public GameObject target;
	
	public float ourPos;
	public float targetPos;
	
	public float targetDis;
	
	public int dir;
	public virtual void Re ()
	{
		ourPos = transform.position.y;
	}
	
	public virtual void Start ()
	{
		Re();
		// Random.Range with integers returns -4 to 3, because the upper bound is excluded.
		dir = Random.Range(-4,4);
	}
	
	public virtual void Update ()
	{
		targetPos = target.transform.position.y;
		targetDis = ourPos;
		targetDis -= targetPos;
		
		if (targetDis >= 200)
			gameObject.SetActiveRecursively(false);
	}
	
	public virtual void Main ()
	{
		target = GameObject.Find("man");
	}
}
