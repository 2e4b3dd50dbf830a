/*
 * Button action like UpOff, but it goes through GUIexp2.Self and rechecks Upgrades[type] after
 * UpgradeCall.
 */
using UnityEngine;

[System.Serializable]
public class UpgradeOff : MonoBehaviour {
	public int type;
	
	public void Action () {
		if(Options.Upgrades[type] == 0)GUIexp2.Self.UpgradeCall(type);
	 	if(Options.Upgrades[type] > 0)GUIexp2.Self.UpOn(type);
	 	}
	}
