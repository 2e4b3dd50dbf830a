/*
 * Turns taps on menu objects into menu actions and drags two slider knobs, all skipped while
 * Options.MenuVR is true. On a left-button press, the attached camera casts a ray from the
 * pointer, sends "Action" to whatever it hits and then compares the collider name against fixed
 * names to drive Options, camera1 and the on/off tab objects. The fan flag splits this work: while
 * the info panel is shown, only the link names work, and otherwise the menu names do. The last hit
 * stays in the field hit, so a press on DotHor or DotVer lets later frames move that object until
 * release.
 */
using System;
using UnityEngine;
using System.Collections;

public class slider : MonoBehaviour {
	
	
	public float min = -0.5f;
	public float max = 1.22f;
	public float min1 = -0.99f;
	public float max1 = 0.99f;
	public Ray ray; 
	public bool dragin1;
	public bool dragin2;
	/// <summary>
	/// Kept between frames, because the drag code moves hit.transform, which is the object hit by
	/// the press that started the drag.
	/// </summary>
	public RaycastHit hit;
	public float translation;
	
	public GameObject main1on;
	public GameObject main2on;
	public GameObject main3on;
	public GameObject main4on;
	
	public GameObject main1off;
	public GameObject main2off;
	public GameObject main3off;
	public GameObject main4off;
	
	public Options Options;
	public camera1 camera1;
	
	
	public GameObject minx;
	public GameObject maxx;
	
	public GameObject miny;
	public GameObject maxy;
	
	public GameObject fantom;
	public Animator fantomanim;
	
	public GameObject purch;
	public Animator purchanim;
	
	public GameObject purchbutt;
	public Animator purchbuttanim;
	
	/// <summary>
	/// True from the appear tap until the close tap; while it is true, only the link names respond.
	/// </summary>
	public bool fan;

	public GameObject fadeobj;
	public Animator  fadeanim;
	
	void Start () {
	
		// If an object lacks an Animator, the as cast yields null and the later Play calls throw.
		fantomanim = fantom.GetComponent("Animator") as Animator;
		purchanim = purch.GetComponent("Animator") as Animator;
		purchbuttanim = purchbutt.GetComponent("Animator") as Animator;
		fadeanim = fadeobj.GetComponent("Animator") as Animator;
	
	}
	

	
	void Update ()
	{
		
		if (Options.MenuVR == false)
		{

		// The bounds are recomputed each frame from the marker objects, so they follow any camera
		// movement.
		Vector3 from = this.GetComponent<Camera>().WorldToScreenPoint(minx.transform.position);
		Vector3 too = this.GetComponent<Camera>().WorldToScreenPoint(maxx.transform.position);
			
		Vector3 from1 = this.GetComponent<Camera>().WorldToScreenPoint(miny.transform.position);
		Vector3 too1 = this.GetComponent<Camera>().WorldToScreenPoint(maxy.transform.position);

		if (Input.GetMouseButtonDown(0))
		{

		ray = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
		 // Only the press frame casts a ray, reaching up to 1000 units; nothing below runs on a
		 // miss.
		 if (Physics.Raycast(ray, out hit, 1000))
		 		{
		 		// Sent before any name check, so every hit object gets it, whatever the panel
		 		// state.
		 		hit.transform.SendMessage("Action", SendMessageOptions.DontRequireReceiver);
				
				
				if (hit.collider.name == "torlelor-button")
				if (fantomanim.GetCurrentAnimatorStateInfo(0).IsName("Caldania-OFF"))
				{
					fantomanim.Play("Caldania-Appear");
					fan = true;
				}
				
				if (hit.collider.name == "TXT-TapToClose")
				
				{
					fantomanim.Play("Caldania-Disappear");
					fan = false;
				}
				// fan is read after the toggles above, so the tap that closes the panel also falls
				// into the menu block below, though no menu name matches it.
				if (fan == true)
				{

					if (hit.collider.name == "TXT-WebSite")
					Application.OpenURL("https://www.studio.example");
				   
				   if (hit.collider.name == "TXT-Soundcloud")
					Application.OpenURL("https://www.soundcloud.com/example-artist");
					
					if (hit.collider.name == "TXT-ARTIST-EMAIL")
					Application.OpenURL("http://composer.example");

					if (hit.collider.name == "TXT-Bandcamp")
					Application.OpenURL("https://www.example-artist.bandcamp.com/album/example-album");
				}
				
				if (fan == false)
				{


				// The knobs can only be grabbed while the panel is hidden, and the flags stay set
				// until the button is released.
				if (hit.collider.name == "DotVer")
				dragin2 = true;
				if (hit.collider.name == "DotHor")
				dragin1 = true;
				
				
				
				
				if (hit.collider.name == "TakeOff")
				{
				
					// number is set just before each skafec call: 1 here, -1 for Buy and 0 for
					// Equip.
					Options.number = 1;
					Options.skafec();
					Options.colorch = true;
				}
				
				if (hit.collider.name == "Buy-Button")
				{
				
					Options.number = -1;
					Options.skafec();
					
				}
				
				if (hit.collider.name == "Equip-Button")
				{
				
					Options.number = 0;
					Options.skafec();
					
				}
				
				// Ctype is 1 for touch, 0 for gyro and 2 for VR; the gyro is switched on for the
				// last two before the scene change starts.
				if (hit.collider.name == "StartButton-Touch")
				
				{
					Options.Ctype = 1;
					Options.VR = false;
					StartCoroutine(RollOn()); 
				}	
				if (hit.collider.name == "StartButton-Gyro")
				
				{
					Options.Ctype = 0;
					if (Input.gyro.enabled == false)
						Input.gyro.enabled = true;
					Options.VR = false;
					StartCoroutine(RollOn()); 
				}	
				if (hit.collider.name == "StartButton-VR")
				
				{
					Options.Ctype = 2;
					if (Input.gyro.enabled == false)
						Input.gyro.enabled = true;
					Options.VR = true;
					StartCoroutine(RollOn()); 
				}	
				
				// The payment, buy and upgrade toggle buttons act through the "Action" sent above,
				// once per tap.
				
				if (hit.collider.name == "BuyUpgrade-A")
					Options.UpgradesBuy(0);
				
				if (hit.collider.name == "BuyUpgrade-B")
					Options.UpgradesBuy(1);
				
				if (hit.collider.name == "BuyUpgrade-C")
					Options.UpgradesBuy(2);
					
				if (hit.collider.name == "M-AddMoney")
				{
					Options.BigShopAnim.Play("ShopBig-Appear");
					Options.UpgradeTextBigShop();
				}
				if (hit.collider.name == "Close-Icon")
					Options.BigShopAnim.Play("ShopBig-Disappear");
					
				if (hit.collider.name == "Close")
					Options.Upclose();
				
				
				
							
			// Each Off tab calls a camera1 method, shows its own on object, hides the other three
			// and shows their off objects: Options uses main2, Play main4, PowerUp main1 and
			// Statistic main3. Its On counterpart restores only its own pair, calls Back and then
			// Zonab.
			if (hit.collider.name == "MB-Options-Off")
		 		{
					
																			camera1.Opt();
																			
																			main2on.SetActive(true);
																			main1on.SetActive(false);
																			main3on.SetActive(false);
																			main4on.SetActive(false);

																			main2off.SetActive(false);
																			main1off.SetActive(true);
																			main4off.SetActive(true);
																			main3off.SetActive(true);
																			Options.Zonable();
					
				}
			if (hit.collider.name == "MB-Options-On")
		 		{
																			camera1.Back();
																			
																			main2on.SetActive(false);
																			main2off.SetActive(true);
																			Options.Zonab();
					
				}
				
				
			if (hit.collider.name == "MB-Play-Off")
		 		{
					
					camera1.Door();
																			main2on.SetActive(false);
																			main1on.SetActive(false);
																			main3on.SetActive(false);
																			main4on.SetActive(true);

																			main2off.SetActive(true);
																			main1off.SetActive(true);
																			main4off.SetActive(false);
																			main3off.SetActive(true);
																			
																			Options.Zonable();
					
				}
			if (hit.collider.name == "MB-Play-On")
		 		{

																			camera1.Back();
																			main4on.SetActive(false);
																			main4off.SetActive(true);
																			Options.Zonab();
					
				}
				
				
			if (hit.collider.name == "MB-PowerUp-Off")
		 		{
					
																			camera1.Power();
					
																			main2on.SetActive(false);
																			main1on.SetActive(true);
																			main3on.SetActive(false);
																			main4on.SetActive(false);

																			main2off.SetActive(true);
																			main1off.SetActive(false);
																			main4off.SetActive(true);
																			main3off.SetActive(true);
					
																			Options.Zonable();
				}
			if (hit.collider.name == "MB-PowerUp-On")
		 		{
																			
																			camera1.Back();
																			
																			main1on.SetActive(false);
																			main1off.SetActive(true);
																			Options.Zonab();
					
				}
				
				
			if (hit.collider.name == "MB-Statistic-Off")
		 		{
		 		
		 		
																			camera1.Stat();
																			
																			main2on.SetActive(false);
																			main1on.SetActive(false);
																			main3on.SetActive(true);
																			main4on.SetActive(false);

																			main2off.SetActive(true);
																			main1off.SetActive(true);
																			main4off.SetActive(true);
																			main3off.SetActive(false);
																			Options.Zonable();
					
				}
			if (hit.collider.name == "MB-Statistic-On")
		 		{
																			camera1.Back();
																			main3on.SetActive(false);
																			main3off.SetActive(true);
																			Options.Zonab();
					
				}
				
			// hey receives the row number, from 1 to 10, before UsedBadge runs.
			if (hit.collider.name == "TXT-Top-1")
		 		{
		 		
		 		
				Options.hey = 1;
				Options.UsedBadge();
				}
				
				if (hit.collider.name == "TXT-Top-2")
		 		{
		 		
		 		
				Options.hey = 2;
				Options.UsedBadge();
				}
				if (hit.collider.name == "TXT-Top-3")
		 		{
		 		
		 		
				Options.hey = 3;
				Options.UsedBadge();
				}
				if (hit.collider.name == "TXT-Top-4")
		 		{
		 		
		 		
				Options.hey = 4;
				Options.UsedBadge();
				}
				if (hit.collider.name == "TXT-Top-5")
		 		{
		 		
		 		
				Options.hey = 5;
				Options.UsedBadge();
				}
				if (hit.collider.name == "TXT-Top-6")
		 		{
		 		
		 		
				Options.hey = 6;
				Options.UsedBadge();
				}
				if (hit.collider.name == "TXT-Top-7")
		 		{
		 		
		 		
				Options.hey = 7;
				Options.UsedBadge();
				}
				if (hit.collider.name == "TXT-Top-8")
		 		{
		 		
		 		
				Options.hey = 8;
				Options.UsedBadge();
				}
				if (hit.collider.name == "TXT-Top-9")
		 		{
		 		
		 		
				Options.hey = 9;
				Options.UsedBadge();
				}
				if (hit.collider.name == "TXT-Top-10")
		 		{
		 		
		 		
				Options.hey = 10;
				Options.UsedBadge();
				}
				
				
				// GyroT is set to 1 or -1, not toggled, so repeated taps on the same box change
				// nothing.
				if (hit.collider.name == "CheckBox-On")
					Options.GyroT = 1;
				
				if (hit.collider.name == "CheckBox-Off")
					Options.GyroT = -1;
					
				// Plays the button's click animation together with the purchase panel's appear
				// animation; TXT-Back only plays the disappear animation.
				if (hit.collider.name == "B-InAppPurchase")
				{
					purchbuttanim.Play("InAppPurchase-Click");
					purchanim.Play("InApp-Appear");
				}
				
				if (hit.collider.name == "TXT-Back")
					purchanim.Play("InApp-Disappear");
				
				}
				}
				}
				
				// Releasing the button clears both flags; this is checked even on frames with no
				// press.
				if (Input.GetMouseButtonUp(0))
				{
					dragin1 = false;
					dragin2 = false;
				}
				
				
				// When the pointer is left of minx or right of maxx on screen, the knob snaps to
				// that marker's local x. Between them, x = 1.1 - 2.15 * t, with t being how far
				// the pointer is along the way: t = 0 gives 1.1, t = 0.5 gives 0.025 and t = 1
				// gives -1.05. At exactly a bound, no branch applies and the knob stays put.
				if (dragin1 == true)
				{
					if (Input.mousePosition.x < from.x)
					{
					Vector3 pos = hit.transform.localPosition;
					pos.x = minx.transform.localPosition.x;
					hit.transform.localPosition = pos;
					}
					if (Input.mousePosition.x > too.x)
					{
					Vector3 pos = hit.transform.localPosition;
					pos.x = maxx.transform.localPosition.x;
					hit.transform.localPosition = pos;
					}
					if (Input.mousePosition.x < too.x)
					if (Input.mousePosition.x > from.x)
					{
						Vector3 pos = hit.transform.localPosition;
				  		pos.x = 1.1f - 2.15f * ((Input.mousePosition.x - from.x)/(too.x - from.x));
						hit.transform.localPosition = pos;
				    
					}
					
				}
					
				// The same scheme on screen y drives local z: z = -0.75 + 2.1 * t, so t = 0 gives
				// -0.75, t = 0.5 gives 0.3 and t = 1 gives 1.35.
				if (dragin2 == true)
				{
					if (Input.mousePosition.y < from1.y)
					{
					Vector3 pos = hit.transform.localPosition;
					pos.z = miny.transform.localPosition.z;
					hit.transform.localPosition = pos;
					}
					if (Input.mousePosition.y > too1.y)
					{
					Vector3 pos = hit.transform.localPosition;
					pos.z = maxy.transform.localPosition.z;
					hit.transform.localPosition = pos;
					}
					if (Input.mousePosition.y < too1.y)
					if (Input.mousePosition.y > from1.y)
					{
						Vector3 pos = hit.transform.localPosition;
				  		pos.z = -0.75f + 2.1f * ((Input.mousePosition.y - from1.y)/(too1.y - from1.y));
						hit.transform.localPosition = pos;
				    
					}
					
				}
		}
	}
	

	/// <summary>
	/// Saves the options first, starts the fade, waits half a second so the fade can play, then
	/// loads the Loading scene.
	/// </summary>
	IEnumerator RollOn()
	{ 
	Options.Save();
	fadeanim.Play("Fade-A");
	yield return new WaitForSeconds(0.5f);
	Application.LoadLevel("Loading");
	}

}
