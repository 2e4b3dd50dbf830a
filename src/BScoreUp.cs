/*
 * Upgraded score pickup, the same as BScore except that it calls ScoreCall.Self.Change twice and
 * sends PlayMe 18. It pays only on the first Player contact while colcol.mor is false, then
 * shrinks; if nothing collects it, it expires after 40 seconds.
 */
using UnityEngine;

[System.Serializable]
public class BScoreUp : MonoBehaviour {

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
// Two Change calls run back to back, and mscore is read for the popup only after both of them.
ScoreCall.Self.Change();
ScoreCall.Self.Change();
ScoreCall.Self.Call(ScorebabyEX.mscore, 1,1);
Sounds.Self.SendMessage("fbx2",SendMessageOptions.DontRequireReceiver);
ScoreCall.Self.SendMessage("PlayMe",18,SendMessageOptions.DontRequireReceiver);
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
