using UnityEngine;

[System.Serializable]
public class Death : MonoBehaviour {
  	public GameObject target; 
    [System.NonSerialized]
    public static float tarpor;

	public virtual void  Start () { 
	}

	public virtual void  FixedUpdate (){
	 // This object sits exactly on the target each physics step.
	 transform.position = target.transform.position; 
	 // The target height is kept in a static for other scripts to read.
	 tarpor = target.transform.position.y; 
	 }

	public virtual void  Main () {
		target = GameObject.Find("man");
		}
}
