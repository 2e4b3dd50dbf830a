/*
 * Spawns level pieces downward beneath a target: while the next spawn height is within 500 units
 * below it, each frame places one random prefab there and lowers that height by 30, drawing from
 * one of two three-prefab sets that a counter rerolls now and then.
 */
using UnityEngine;

[System.Serializable]
public class DeusExSpin : MonoBehaviour {
	public Transform prefab1, prefab2, prefab3, prefab4, prefab5, prefab6;
	public float lastOne;
	public GameObject target;
	public float dist;
	public int randomNumber=1;
	public int notSoRandomBabyyyy, baaaby=1;

	public void Start()
	{
		baaaby=Random.Range(1,3);
	}
	public void Update ()
	{

		dist=lastOne;
		dist-=target.transform.position.y;
		notSoRandomBabyyyy+=Random.Range(1,5);
		if(notSoRandomBabyyyy>=1000){baaaby=Random.Range(1,3);notSoRandomBabyyyy=0;}

		if(dist>=-500)
		{
		for (var i=0; i<2; i++) {
			// Range(0,4) gives 0 to 3; a 0 spawns nothing, so up to two draws are made and break
			// ends the loop after the first spawn.
			randomNumber=Random.Range(0,4);
			if(randomNumber==1&&baaaby==1){Instantiate(prefab1, new Vector3(10f, lastOne, -37f), Quaternion.identity);lastOne-=30;break;}
			else if(randomNumber==2&&baaaby==1){Instantiate(prefab2, new Vector3(10f, lastOne, -37f), Quaternion.identity);lastOne-=30;break;}
			else if(randomNumber==3&&baaaby==1){Instantiate(prefab3, new Vector3(10f, lastOne, -37f), Quaternion.identity);lastOne-=30;break;}
			else if(randomNumber==1&&baaaby==2){Instantiate(prefab4, new Vector3(10f, lastOne, -37f), Quaternion.identity);lastOne-=30;break;}
			else if(randomNumber==2&&baaaby==2){Instantiate(prefab5, new Vector3(10f, lastOne, -37f), Quaternion.identity);lastOne-=30;break;}
			else if(randomNumber==3&&baaaby==2){Instantiate(prefab6, new Vector3(10f, lastOne, -37f), Quaternion.identity);lastOne-=30;break;}
		}
		}
	}
	public void Main()
	{
		target = GameObject.Find("man");
	}
}
