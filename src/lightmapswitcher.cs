/*
 * At Start, sets the renderer's lightmap from the local clock hour: index 0 for hours 20–6 and
 * index 1 for hours 7–19.
 */
using UnityEngine;

public class lightmapswitcher : MonoBehaviour {
	
	public int type;
	
	public string stime;
	
	static public int ctime;
	
	
	public void Daytime()
	{
		if (ctime >= 20 || ctime <= 6)
			GetComponent<Renderer>().lightmapIndex = 0;
		
		if (ctime <= 19 && ctime>6)
			GetComponent<Renderer>().lightmapIndex = 1;           
	}
	
	public void Start () 
	{
		stime = System.DateTime.Now.ToString("HH");
		ctime = int.Parse(stime);
		Daytime();
	}
}
