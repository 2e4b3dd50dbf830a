/*
 * At Start, sets the renderer's lightmap from the local clock hour. Hours 20–6 are night and 7–19
 * are day. Type 0, 1 or 2 selects index 3, 4 or 5 at night and 0, 1 or 2 by day.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {
	
	public int type;
	
	public string stime;
	
	static public int ctime;
	
	
	public void Daytime()
	{
		if (ctime >= 20 || ctime <= 6){
			// Any type other than 0–2 leaves lightmapIndex unchanged.
			if (type == 1)
				GetComponent<Renderer>().lightmapIndex = 4;
			if (type == 2)
				GetComponent<Renderer>().lightmapIndex = 5;
			if (type == 0)
				GetComponent<Renderer>().lightmapIndex = 3;
		}
		if (ctime <= 19 && ctime>6){
			if (type == 1)
				GetComponent<Renderer>().lightmapIndex = 1;
			if (type == 2)
				GetComponent<Renderer>().lightmapIndex = 2;
			if (type == 0)
				GetComponent<Renderer>().lightmapIndex = 0;
		}
		
	}
	
	public void Start () 
	{
		stime = System.DateTime.Now.ToString("HH");
		ctime = int.Parse(stime);
		Daytime();
	}
}
