/*
 * Reacts to the first Player contact after Re. If the shroom bonus is off, the contact starts it
 * with 33 more time and clears competing timers; if the bonus is running, it adds 33 and spawns
 * part at the player.
 */
using UnityEngine;

[System.Serializable]
public class SpotShroom : MonoBehaviour {
	public Transform part;
	public bool touch;
	public ScorebabyEX ScorebabyEX;
	
	public void Re () {
		touch = false;
		}
	
	public void OnTriggerEnter ( Collider  other  ){
		// touch is set even when colcol.mor blocks both branches, so the pickup is used up with no
		// effect until Re clears it.
		if(other.transform.tag == "Player" && touch==false){
			touch = true;
			if(shroom.avBonus == false && colcol.mor == false){
				shroom.durLeft += 33;
				shroom.avBonus = true;
				// Starting the bonus also zeroes aldurLeft and fdurLeft unless badger.bbadstack is
				// exactly 1.
				if(badger.bbadstack != 1){
					shroom.aldurLeft = 0;
					shroom.fdurLeft = 0;
					}
				Makina.durationLeft = 0;
				Makina.durLeft = 0;
				Makina.notdurLeft = 0;
				shroom.gdurLeft = 0;
				timebonus.durLeft = 0;
		 		ScoreCall.Self.SendMessage("PlayMe", 1, SendMessageOptions.DontRequireReceiver);
				ScoreCall.Self.Call(0, 7, 7);
				}
			// A pickup while the bonus runs extends it.
			else if(shroom.avBonus == true && colcol.mor == false){
				shroom.durLeft += 33;
				ScoreCall.Self.Call(0, 7, 7);
				Instantiate (part, other.transform.position, Quaternion.identity);
				}			
			}		
		}
	}
