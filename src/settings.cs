/*
 * Draws thirteen on-screen buttons, one per integer flag, in two columns of 100-pixel squares. The
 * first column sits at x 500 and the second at x 610. Each click toggles that flag between 0 and
 * 1. The flags are only stored here.
 */
using UnityEngine;

[System.Serializable]
public class settings : MonoBehaviour {
	
	public int shield;
	public int alche;
	public int slowmo;
	public int rocket;
	public int energy75;
	public int extralife;
	public int hardcore;
	public int energycap50;
	public int energyregen50;
	public int energy25;
	public int badcap;
	public int goodcap;
	public int stackingtime;
	
	public void OnGUI () {
		
		// A click flips a flag only when it holds 0 or 1. Any other value set on the component
		// stays unchanged however often the button is pressed.
		if(GUI.Button(new Rect(500,10,100,100), "shield")){if(shield == 0) shield = 1; else if(shield == 1) shield = 0;}
		if(GUI.Button(new Rect(500,110,100,100), "alche")){if(alche == 0) alche = 1; else if(alche == 1) alche = 0;}
		if(GUI.Button(new Rect(500,210,100,100), "slowmo")){if(slowmo == 0) slowmo = 1; else if(slowmo == 1) slowmo = 0;}
		if(GUI.Button(new Rect(500,310,100,100), "rocket")){if(rocket == 0) rocket = 1; else if(rocket == 1) rocket = 0;}
		if(GUI.Button(new Rect(500,410,100,100), "energy75")){if(energy75 == 0) energy75 = 1; else if(energy75 == 1) energy75 = 0;}
		if(GUI.Button(new Rect(500,510,100,100), "extralife")){if(extralife == 0) extralife = 1; else if(extralife == 1) extralife = 0;}
		if(GUI.Button(new Rect(500,610,100,100), "hardcore")){if(hardcore == 0) hardcore = 1; else if(hardcore == 1) hardcore = 0;}
		if(GUI.Button(new Rect(500,710,100,100), "energycap50")){if(energycap50 == 0) energycap50 = 1; else if(energycap50 == 1) energycap50 = 0;}
		
		// The second column fills rows 10 to 410, with energyregen50 placed in the bottom slot
		// beneath the other four.
		if(GUI.Button(new Rect(610,410,100,100), "energyregen50")){if(energyregen50 == 0) energyregen50 = 1; else if(energyregen50 == 1) energyregen50 = 0;}
		if(GUI.Button(new Rect(610,10,100,100), "energy25")){if(energy25 == 0) energy25 = 1; else if(energy25 == 1) energy25 = 0;}
		if(GUI.Button(new Rect(610,110,100,100), "badcap")){if(badcap == 0) badcap = 1; else if(badcap == 1) badcap = 0;}
		if(GUI.Button(new Rect(610,210,100,100), "goodcap")){if(goodcap == 0) goodcap = 1; else if(goodcap == 1) goodcap = 0;}
		if(GUI.Button(new Rect(610,310,100,100), "stackingtime")){if(stackingtime == 0) stackingtime = 1; else if(stackingtime == 1) stackingtime = 0;}
		
	}
}
