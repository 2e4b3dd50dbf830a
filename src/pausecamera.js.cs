using UnityEngine;

[System.Serializable]
public class pausecamera : MonoBehaviour
{
	[System.NonSerialized]
	public static pausecamera Self;
		public Ray ray;
    	public RaycastHit hit;
    
    public virtual void Start ()
    {
        // Self points to whichever instance ran Start last.
        Self = this;
    }
}
