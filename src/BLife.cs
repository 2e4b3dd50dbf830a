/*
 * Pickup that pays out once when the Player enters its trigger while colcol.mor is false, adding
 * 75 times ScorebabyEX.bonus, one collision.lifes and one bonus count. Player contact sets col so
 * Update shrinks it away; it also expires after 40 seconds or when NyanLevel.Nya is set.
 */
using UnityEngine;

[System.Serializable]
public class BLife : MonoBehaviour {

public bool col = false;
public bool touch = false;
private float tleft = 40;

public void Update () {
if(NyanLevel.Nya)
Destroy(gameObject);

if(col == true){
// The shrink is per frame, not per second: from unit scale it passes below 0.1 on about the fifth
// frame.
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
ScorebabyEX.trueScore = ScorebabyEX.trueScore + 75 * ScorebabyEX.bonus;
ScoreCall.Self.Animatescore();
ScoreCall.Self.Call(1, 6, 6);
Sounds.Self.SendMessage("fbhealth",SendMessageOptions.DontRequireReceiver);
ScoreCall.Self.SendMessage("PlayMe",3,SendMessageOptions.DontRequireReceiver);
collision.lifes++;
collision.bonusesnumber++;
if (badger.livehard == true)
ScoreCall.Self.Change();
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
