/*
 * Scrolls obj1 and obj2 along their local X at a speed Start picks from 2 to 6. Each one snaps
 * back to local x 0 after passing maxdown, which makes an endless loop.
 */
using UnityEngine;

[System.Serializable]
public class SpinVerLine : MonoBehaviour {
	public Transform obj1;
	public Transform obj2;
	public float spin;
	public float maxdown;

	public SpinVerLine () {
		maxdown = 40; 
		}

	public void Start () {
		spin = Random.Range(2,7);
		}

	public void movement () {}
		
	public void FixedUpdate () {
		// The reset is tested before this step's move, so an object can sit past maxdown for one
		// step before it snaps back.
		if(obj1.localPosition.x > maxdown){
			Vector3 pos1 = obj1.localPosition;
			pos1.x = 0;
			obj1.localPosition = pos1;
			}
		if(obj2.localPosition.x > maxdown){
			Vector3 pos2 = obj2.localPosition;
			pos2.x = 0;
			obj2.localPosition = pos2;
			}
		obj1.Translate(Vector3.right * Time.deltaTime * spin);
		obj2.Translate(Vector3.right * Time.deltaTime * spin);
		}
	}
