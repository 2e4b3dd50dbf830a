/*
 * A collectible whose first Player trigger contact, while colcol.mor is false, adds a random
 * score, extends NyanTime and plays eat effects. It removes itself once its start height is 10 or
 * more above the player's y, or when NyanLevel.Nya is false.
 */
using System;
using UnityEngine;

public class NyanBonus : MonoBehaviour {
	public float ourPos;
	public bool touch;
	public int initialScore;
	private int score;
	public float targetPos;
	public float targetDis;
	public float bonusTime;
	public Animator anim;

	void Start () {
		ourPos = transform.position.y;
		// For initialScore 10 this draws 5 to 15, truncated; the score awarded is that value times
		// 100.
		score = (int) UnityEngine.Random.Range(initialScore * 0.5f, initialScore * 1.5f);
		anim = GetComponentInChildren(typeof(Animator)) as Animator;
	}
	
	void Update () {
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
	{	
			
			if (colcol.mor == false)
			if (touch == false) {
			touch = true;
						NyanLevel.Self.NyanTimePlay();
						ScorebabyEX.trueScore += score*100;
						ScorebabyEX.Self.RandomColor();
						ScoreCall.Self.Call(score*100, 15, 19);
						NyanLevel.NyanScore += score*100;
						NyanLevel.Self.NyanTime = NyanLevel.Self.NyanTime + bonusTime;
						Sounds.Self.SendMessage("Nyan", SendMessageOptions.DontRequireReceiver);
					anim.Play("NyanFood-Eat");
					collision.bonusesnumber++;
			}
			Destroy (this.gameObject, 1f);
		}
		
	}
}
