/*
 * Spawns three fan blades at this position, each one chosen at random from three prefabs and
 * rotated 120 degrees from the last, and all given the same random spin speed.
 */
using UnityEngine;

[System.Serializable]
public class Fan : MonoBehaviour {

public int type;

public Transform broken;
public Transform half;
public Transform fine;

public int angle;

public Transform fan;

public int speed;
public int minspeed;
public int maxspeed;


public void Re(){
// The int Random.Range excludes maxspeed, so min 2 and max 5 give 20, 30 or 40.
speed = Random.Range(minspeed, maxspeed) * 10;

for(int a = 0; a < 3; a++) {
type = Random.Range(1, 4);
if(type == 1) {
fan = Instantiate(broken,  transform.position,  Quaternion.Euler(0, angle, 0));
angle = angle + 120;
fan.GetComponent<SpinVerFan>().gol = speed;
}

if(type == 2) {
fan = Instantiate(half,  transform.position,  Quaternion.Euler(0, angle, 0));
angle = angle + 120;
fan.GetComponent<SpinVerFan>().gol = speed;
}

if(type == 3) {
fan = Instantiate(fine,  transform.position,  Quaternion.Euler(0, angle, 0));
angle = angle + 120;
fan.GetComponent<SpinVerFan>().gol = speed;
}
}

}
}
