/*
 * Empty component; its only method, Main, does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Mortis2 : MonoBehaviour {
	
	public void Main()
	{
	}
}
