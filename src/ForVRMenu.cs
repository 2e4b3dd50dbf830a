/*
 * Sets the shared MenuVR option when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class ForVRMenu : MonoBehaviour {
	public void  Start (){
		Options.MenuVR = true;
	}

	public void  Main (){
	}
}
