/*
 * Button action that asks GUIexp2.Self to switch off upgrade number type.
 */
using UnityEngine;

[System.Serializable]
public class UpgradeOn : MonoBehaviour {
	public int type;
	
	public void Action () {
		GUIexp2.Self.UpOff(type);
	 	}
	}
