/*
 * Shows one badge's status as a material and, through Action, selects that badge in Options.
 */
using UnityEngine;

[System.Serializable]
public class badgesmenu : MonoBehaviour
{
	public int type;
	public Options Options;
	
	[System.NonSerialized]
	public static Material inuse;
	[System.NonSerialized]
	public static Material notavalible;
	[System.NonSerialized]
	public static Material avalible;
	
	public int status;
	
	public virtual void Matche ()
	{
		if (Options.badgestatus[type] == -1)
			GetComponent<Renderer>().material = notavalible;
		if (Options.badgestatus[type] == 0)
			GetComponent<Renderer>().material = avalible;
		if (Options.badgestatus[type] == 1)
			GetComponent<Renderer>().material = inuse;
	}
	
	public virtual void Start ()
	{
		// These materials are static, so every badgesmenu instance shares whichever set Options
		// last supplied.
		inuse = Options.inuse;
		notavalible = Options.notavalible;
		avalible = Options.avalible;
					
		Matche();
		status = Options.badgestatus[type];
	}
	
	public virtual void Update ()
	{
		// Re-applies the material only when Options.badgestatus for this type changes; values
		// other than -1, 0 and 1 leave the material as it was.
		if ( status != Options.badgestatus[type] )
		{
			status = Options.badgestatus[type];
			Matche();
		}
	}
	
	public virtual void Action ()
	{
		Options.markpos = Options.badges[type].transform.position;
		Options.colorch = true;
		Options.nextcolor = Options.colors[type];
		Options.badge = type;
		Options.Disable();
		
	}
}
