/*
 * Upgraded magnet pickup that also sets Magnet.avBonusUp and sends PlayMe 24. The first Player
 * contact while colcol.mor is false gives 100 magnet duration, zeroes the shroom, Makina and
 * timebonus timers and scores 200 times ScorebabyEX.bonus. After that it shrinks, or it expires
 * after 40 seconds.
 */
using UnityEngine;

[System.Serializable]
public class BMagnetUp : MonoBehaviour {

public bool col = false;
public bool touch = false;
private float tleft = 40;


public void Update () {
// This is checked each frame, so once NyanLevel.Nya is raised every live pickup of this kind
// removes itself.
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
Magnet.durLeft = 100;
Magnet.avBonus = true;
shroom.durLeft = 0;
Makina.durationLeft = 0;
Makina.durLeft = 0;
timebonus.durLeft = 0;
Magnet.avBonusUp = true;
Makina.notdurLeft = 0;
shroom.gdurLeft = 0;
ScorebabyEX.trueScore = ScorebabyEX.trueScore + 200 * ScorebabyEX.bonus;
ScoreCall.Self.Call((int)(200 * ScorebabyEX.bonus), 14, 18);
ScoreCall.Self.Animatescore();
shroom.aldurLeft = 0;
shroom.fdurLeft = 0;
collision.bonusesnumber++;
Sounds.Self.SendMessage("fbslowin",SendMessageOptions.DontRequireReceiver);
ScoreCall.Self.SendMessage("PlayMe",24,SendMessageOptions.DontRequireReceiver);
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
