/*
 * Energy pickup. The first Player contact while colcol.mor is false adds a quarter of
 * Makina.maxenergy to Makina.brake and adds 25 times ScorebabyEX.bonus to the score. It shrinks
 * once touched and otherwise expires after 40 seconds or when NyanLevel.Nya is set.
 */
using UnityEngine;

[System.Serializable]
public class Benergy : MonoBehaviour {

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
ScorebabyEX.trueScore = ScorebabyEX.trueScore + 25 * ScorebabyEX.bonus;
// With maxenergy 100 and brake 90, brake becomes 115; this method applies no upper limit.
Makina.brake = Makina.brake + Makina.maxenergy/4;
ScoreCall.Self.Animatescore();
ScoreCall.Self.Call(25, 12,12);
Sounds.Self.SendMessage("fbenergy",SendMessageOptions.DontRequireReceiver);
ScoreCall.Self.SendMessage("PlayMe",10,SendMessageOptions.DontRequireReceiver);
collision.bonusesnumber++;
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
