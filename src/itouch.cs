using UnityEngine;

[System.Serializable]
public class itouch : MonoBehaviour {
	/// <summary>
	/// Empty; it adds no behaviour to its object.
	/// </summary>
	public void  Main (){
	}
}
