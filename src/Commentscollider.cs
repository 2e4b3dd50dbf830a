/*
 * Pays score through ScorebabyEX when this trigger touches objects tagged 1world, 2world, 3world
 * or 3obj, unless shroom.sbonus is set.
 */
using UnityEngine;

public class Commentscollider : MonoBehaviour {
	
	public ScorebabyEX ScorebabyEX;
	
	public int touchnum;
	
	public void OnTriggerEnter(Collider other)
	{
		
		if (other.transform.tag == "1world" || other.transform.tag == "3obj" || other.transform.tag == "2world" || other.transform.tag == "3world")
		{
			
			if (!shroom.sbonus)
			{
				// The int overload of Random.Range excludes 17, so hm is 13 to 16.
				int hm = Random.Range(13,17); 
				touchnum++;
				if (touchnum<5)
				this.ScorebabyEX.ComScore((int)(100 * ScorebabyEX.bonus), 13, hm);
				// Every fifth qualifying touch pays 300 instead of 100, scaled by bonus, then
				// restarts the count.
				if (touchnum==5)
				{
					this.ScorebabyEX.ComScore((int)(300 * ScorebabyEX.bonus), 13, 17);
					touchnum=0;
				}
			}
		}
	}
}
