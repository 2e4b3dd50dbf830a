/*
 * Upgraded speed pickup like BSpeedup, but with rocktime 0.8, Makina.avBonusUp set and PlayMe 16.
 * The first Player contact while colcol.mor is false gives a Makina duration of 100, resets
 * shroom.timess, zeroes the other effect timers and scores 100 times ScorebabyEX.bonus.
 */
using UnityEngine;

[System.Serializable]
public class BSpeedupUp : MonoBehaviour {

public bool col = false;
public bool touch = false;
private float tleft = 40;

public void Update () {
if(NyanLevel.Nya)
Destroy(gameObject);

if(col == true){
transform.localScale = transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
if (transform.localScale.y < 0.1f) 
Destroy(gameObject);
}

tleft = tleft - Time.deltaTime;
if (tleft < 0.1f) 
Destroy(gameObject);
}

public void OnTriggerEnter(Collider other){
if(other.transform.tag == "Player"){
// The touch check stops an overlap that lingers or repeats from paying out a second time.
if(colcol.mor == false && touch == false){
touch = true;
Makina.durationLeft = 100;
Makina.avBonusUp = true;
Makina.avBonus = true;
Makina.rocktime = 0.8f;
shroom.timess = 1;
shroom.durLeft = 0;
Magnet.durLeft = 0;
shroom.aldurLeft = 0;
shroom.fdurLeft = 0;
Makina.durLeft = 0;
shroom.gdurLeft = 0;
Makina.notdurLeft = 0;
timebonus.durLeft = 0;
collision.bonusesnumber++;
ScorebabyEX.trueScore = ScorebabyEX.trueScore + 100 * ScorebabyEX.bonus;
ScoreCall.Self.Animatescore();
ScoreCall.Self.Call((int)(100 * ScorebabyEX.bonus), 8, 8);
Sounds.Self.SendMessage("fbrocketin",SendMessageOptions.DontRequireReceiver);
ScoreCall.Self.SendMessage("PlayMe",16,SendMessageOptions.DontRequireReceiver);
}
// col is set outside the guard, so a contact during colcol.mor still shrinks the pickup without
// any payout.
col = true;
BroadcastMessage("Collin", SendMessageOptions.DontRequireReceiver);
}
}

public void Golden (){
Instantiate(badger.Self.FXCoin,transform.position, Quaternion.identity);
Instantiate(badger.Self.Coin,transform.position,transform.rotation);
Destroy(gameObject);
}
}
