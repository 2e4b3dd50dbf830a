/*
 * Speed pickup. The first Player contact while colcol.mor is false starts a Makina duration of 100
 * with rocktime 0.9, resets shroom.timess to 1, zeroes the magnet, shroom, other Makina and
 * timebonus timers, and scores 100 times ScorebabyEX.bonus. It shrinks once touched and otherwise
 * expires after 40 seconds.
 */
using UnityEngine;

[System.Serializable]
public class BSpeedup : MonoBehaviour {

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
if(colcol.mor == false && touch == false){
touch = true;
Makina.durationLeft = 100;
Makina.avBonus = true;
// BSpeedupUp sets 0.8 here instead.
Makina.rocktime = 0.9f;
shroom.timess = 1;
Magnet.durLeft = 0;
shroom.durLeft = 0;
shroom.aldurLeft = 0;
shroom.fdurLeft = 0;
Makina.durLeft = 0;
shroom.gdurLeft = 0;
Makina.notdurLeft = 0;
timebonus.durLeft = 0;
collision.bonusesnumber++;
Sounds.Self.SendMessage("fbrocketin",SendMessageOptions.DontRequireReceiver);
ScoreCall.Self.SendMessage("PlayMe",2,SendMessageOptions.DontRequireReceiver);
ScorebabyEX.trueScore = ScorebabyEX.trueScore + 100 * ScorebabyEX.bonus;
ScoreCall.Self.Animatescore();
// The popup value is truncated: a bonus of 1.5 shows 150, and a bonus of 1.33 shows 133.
ScoreCall.Self.Call((int)(100 * ScorebabyEX.bonus), 8, 8);
}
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
