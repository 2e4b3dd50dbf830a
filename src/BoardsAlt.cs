/*
 * Breakable-board effect. Start caches each fragment's local position, then Re restores the
 * fragments and freezes them. Action halves Time.timeScale, sets timebonus.waait, plays the pr
 * particles and hands the fragments to physics without gravity. Update deactivates the object once
 * timer falls below 1.
 */
using UnityEngine;

[System.Serializable]
public class BoardsAlt : MonoBehaviour {

public GameObject[] fragments = new GameObject[1];
public Vector3[] fpositions;
public GameObject pr;

public float timer = 10;

public void Start () {
fpositions = new Vector3[fragments.Length];
for(int x = 0; x < fragments.Length; x++){
fpositions[x] = fragments[x].transform.localPosition;
}
Re();
}



public void Re(){
timer = 10;

if(fpositions.Length != fragments.Length){
fpositions = new Vector3[fragments.Length];
for(int x = 0; x < fragments.Length; x++){
fpositions[x] = fragments[x].transform.localPosition;
}
}

for(int a = 0; a < fragments.Length; a++){
fragments[a].transform.localPosition = fpositions[a];
fragments[a].GetComponent<Rigidbody>().useGravity = false;
fragments[a].GetComponent<Rigidbody>().isKinematic = true;
}
Action();
}
public void Action () {

Time.timeScale = 0.5f;
timebonus.waait = 1;
pr.GetComponent<ParticleSystem>().Play();

for(int a = 0; a < fragments.Length; a++)
fragments[a].GetComponent<Rigidbody>().isKinematic = false;

}


public void Update () {
if(timer > 0)
timer = timer - Time.deltaTime;

// timer runs on scaled time: starting from 10 it trips after 9 game seconds, which is 18 real
// seconds at timeScale 0.5.
if(timer < 1){
gameObject.SetActive(false);
timer = 5;
}

}
}
