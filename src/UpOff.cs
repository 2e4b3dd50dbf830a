/*
 * Button action. With Upgrades[type] at 0 it calls UpgradeCall; the second test reads the count
 * again afterwards, and UpOn runs if the count is now above 0.
 */
using UnityEngine;

[System.Serializable]
public class UpOff : MonoBehaviour {
	public int type;
	
	public Options Options;
	
	public void Action () {
		if(Options.Upgrades[type] == 0)this.Options.UpgradeCall(type);
	 	if(Options.Upgrades[type] > 0)this.Options.UpOn(type);
	 	}
	}
