using UnityEngine;

/// <summary>
/// Has no trigger handler, so col must be set from outside to make it shrink; otherwise it expires
/// after 40 seconds.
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

public void Golden (){
Instantiate(badger.Self.FXCoin,transform.position, Quaternion.identity);
Instantiate(badger.Self.Coin,transform.position,transform.rotation);
Destroy(gameObject);
}
}
