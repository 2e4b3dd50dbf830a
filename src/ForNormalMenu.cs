/*
 * Clears the shared MenuVR option as soon as the object wakes.
 */
using UnityEngine;

[System.Serializable]
public class ForNormalMenu : MonoBehaviour {
	public void  Awake (){
		Options.MenuVR = false;
	}

	public void  Main (){
	}
}
