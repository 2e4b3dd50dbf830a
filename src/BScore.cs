/*
 * Score pickup. The first Player contact while colcol.mor is false calls ScoreCall.Self.Change
 * once, shows ScorebabyEX.mscore and counts a bonus, without adding to trueScore here. It shrinks
 * after contact and otherwise expires after 40 seconds.
 */
using UnityEngine;

[System.Serializable]
public class BScore : MonoBehaviour {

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

// Time.deltaTime is scaled, so this is 40 seconds of game time; at Time.timeScale 0.5 that is 80
// real seconds.
tleft = tleft - Time.deltaTime;
if (tleft < 0.1f) 
Destroy(gameObject);
}


public void OnTriggerEnter(Collider other){
if(other.transform.tag == "Player"){
if(colcol.mor == false && touch == false){
touch = true;
ScoreCall.Self.Change();
ScoreCall.Self.Call(ScorebabyEX.mscore, 1,1);
Sounds.Self.SendMessage("fbx2",SendMessageOptions.DontRequireReceiver);
ScoreCall.Self.SendMessage("PlayMe",6,SendMessageOptions.DontRequireReceiver);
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
