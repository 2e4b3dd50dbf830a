/*
 * Empty component whose only method, Main, does nothing.
 */
using UnityEngine;

[System.Serializable]
public class DeusFinal : MonoBehaviour {

	public void Main()
	{
	}
}
