/*
 * Shows distance fallen as an on-screen score, so a y of -250 displays as 250.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class Scorebaby : MonoBehaviour {
	public float current;
	public int score;
	
	public void LateUpdate () {
		score=(int) (transform.position.y*-1);
	}
	public void OnGUI()
	{
		GUI.Label(new Rect(10,10,100,20),"Score: "+score);
	}
	public void Main()
	{
	}
}
