 /*
  * Spawns level chunks downward below target: while the slot at height lastOne is no more than 150
  * units below the target, up to three random prefabs go there per frame, each moving lastOne down
  * 60, and baaaby picks which three prefabs qualify.
  */
 using UnityEngine;
 
[System.Serializable]
 public class  ChunkSpawner  : MonoBehaviour {

public Transform prefab1; 
public Transform prefab2; 
public Transform prefab3; 
public Transform prefab4; 
public Transform prefab5; 
public Transform prefab6; 
/// <summary>
/// Y of the next chunk slot, which only ever decreases.
/// </summary>
public float lastOne;

public GameObject target ;
public float dist;
public int randomNumber = 1;
public int notSoRandomBabyyyy;
public int baaaby = 1;
 
	public virtual void  Start () {
		baaaby = Random.Range(1,3);
	}
	
 
	public virtual void  Update () {
		dist = lastOne;
 		dist -= target.transform.position.y;
 		// Adds 1 to 4 per frame, so baaaby rerolls roughly every 400 frames.
 		notSoRandomBabyyyy += Random.Range(1,5);
 		if (notSoRandomBabyyyy >=1000){
		 baaaby = Random.Range(1,3);
			 notSoRandomBabyyyy =0;
		 	}
 		// Example: target y 0 and lastOne 0 give dist 0, so chunks may land at 0, -60 and -120; at
 		// lastOne -180 dist is -180 and spawning stops.
 		if (!(dist < -150)){
  				for (int i=0; i < 3; i++){
					  // Range(0,4) yields 0 to 3, and a 0 spawns nothing.
					  randomNumber = Random.Range(0,4);
					 if (randomNumber == 1 && baaaby == 1){
					 Instantiate( prefab1,new Vector3(0,lastOne,0),Quaternion.identity); 
					 lastOne = lastOne - 60;
					 }
 		   			if (randomNumber == 2 && baaaby == 1){
				 Instantiate( prefab2,new Vector3(0,lastOne,0),Quaternion.identity); 
				 lastOne = lastOne - 60;
				 }
				    if (randomNumber == 3 && baaaby == 1){
				 Instantiate( prefab3,new Vector3(0,lastOne,0),Quaternion.identity); 
				 lastOne = lastOne - 60;
				 }
				  if (randomNumber == 1 && baaaby == 2){
				 Instantiate( prefab4,new Vector3(0,lastOne,0),Quaternion.identity); 
				 lastOne = lastOne - 60;
				 }
				if (randomNumber == 2 && baaaby == 2){
				 Instantiate( prefab5,new Vector3(0,lastOne,0),Quaternion.identity); 
				 lastOne = lastOne - 60;
				 }
				    if (randomNumber == 3 && baaaby == 2){
				 Instantiate( prefab6,new Vector3(0,lastOne,0),Quaternion.identity); 
				 lastOne = lastOne - 60;
				 }}
				}
	}

		public virtual void  Main () {
	target = GameObject.Find("man");
}
}
