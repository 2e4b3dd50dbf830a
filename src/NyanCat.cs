/*
 * Drifts upward at a random speed and, on its first Player contact while colcol.mor is false,
 * multiplies NyanTime by 0.7, so 10 becomes 7. It despawns under the same height and NyanLevel.Nya
 * rules as NyanBonus.
 */
using System;
using UnityEngine;

public class NyanCat : MonoBehaviour {
	 public float speed;
	public float ourPos;
	public bool touch;
	public float targetPos;
	public float targetDis;
	void Start () {
		ourPos = transform.position.y;
		speed = UnityEngine.Random.Range(0, 20);
	}
	
	void Update () {
		transform.Translate(Vector3.up * Time.deltaTime * speed);
		targetPos = Makina.MenPos.y;
		targetDis = ourPos;
		targetDis -= targetPos;
		if (targetDis >= 10)
			Destroy (this.gameObject);
		if (!NyanLevel.Nya)
			Destroy (this.gameObject);

	}

	void OnTriggerEnter(Collider other)


		{
		if (other.transform.tag == "Player")
		if (colcol.mor == false)
		if (touch == false) {
				touch = true;
				NyanLevel.Self.NyanTimePlay();
				NyanLevel.Self.NyanTime = NyanLevel.Self.NyanTime*0.7f;
			}
	}
	
}
