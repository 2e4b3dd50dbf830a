using UnityEngine;

/// <summary>
/// Alcohol pickup; gives 100 alcohol duration and cancels competing effects on first touch. It
/// shrinks once touched and otherwise expires after 40 seconds.
/// </summary>
[System.Serializable]
public class Balco : MonoBehaviour {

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

public void OnTriggerEnter (Collider other){
if(other.transform.tag=="Player" && colcol.mor == false){
if(!touch){
touch = true;
shroom.aldurLeft+=100;
shroom.albonus=true;
// With bbadstack equal to 1, active mushroom and fog timers get 100 more; otherwise they are zeroed.
if(badger.bbadstack==1){
if(shroom.avBonus) shroom.durLeft+=100;
if(shroom.fbonus) shroom.fdurLeft+=100;
}
if(badger.bbadstack!=1){
shroom.durLeft=0;
shroom.fdurLeft=0;
}
Makina.durationLeft=0;
Makina.durLeft=0;
shroom.gdurLeft=0;
Magnet.durLeft=0;
Makina.notdurLeft=0;
timebonus.durLeft=0;
ScorebabyEX.trueScore += 100 * ScorebabyEX.bonus;
// Colour 2 is the duration-bonus colour that no other pickup uses.
ScoreCall.Self.Call((int)(100 * ScorebabyEX.bonus),2,2);
collision.bonusesnumber += 1;
Sounds.Self.SendMessage("fbalco",SendMessageOptions.DontRequireReceiver);
ScoreCall.Self.SendMessage("PlayMe",14,SendMessageOptions.DontRequireReceiver);
}
col=true;
BroadcastMessage("Collin",SendMessageOptions.DontRequireReceiver);
}
}

public void Golden (){
Instantiate(badger.Self.FXCoin,transform.position, Quaternion.identity);
Instantiate(badger.Self.Coin,transform.position,transform.rotation);
Destroy(gameObject);
}
}
