/*
 * Button action that asks the assigned Options to switch off upgrade number type.
 */
using UnityEngine;

[System.Serializable]
public class UpOn : MonoBehaviour {
	public int type;
	
	public Options Options;
	
	public void Action () {
		this.Options.UpOff(type);
	 	}
	}
