/*
 * On contact with a Player-tagged collider, passes its type and pose to Parts, then deactivates.
 */
using UnityEngine;

[System.Serializable]
public class Crystals : MonoBehaviour{
	public int type;

	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.transform.tag == "Player") {
			Parts.Self.Part(type, this.transform.position, this.transform.rotation);
			this.gameObject.SetActive (false);
		}
	}
}
