/*
 * Runs a gaze-driven VR menu. Each frame, Update casts a ray from the camera through a marker
 * object, sizes the cursor by hit distance, and times how long the ray stays on one collider.
 * After a second it sends "Action" to that object and calls Check. Check matches the collider's
 * name against menu buttons and changes Options state, camera1 views, panel visibility and
 * animations. Start must run first, because it finds the ray objects and caches the animators that
 * Check and RollOn use.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class VRslider : MonoBehaviour {

	public float min = -0.5f;
	public float max = 1.22f;



	
	public float min1 = -0.99f;
	public float max1 = 0.99f;
	public Ray ray;
	public bool dragin1 = false;
	public bool dragin2 = false;
	/// <summary>
	/// Kept across frames, so the null check in Update sees the previous frame's raycast, and Check
	/// reads the collider that fired.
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
	
	public GameObject  fantom;
	public Animator fantomanim;

	public GameObject  purch;
	public Animator purchanim;
	
	public GameObject  purchbutt;
	public Animator purchbuttanim;
	
	/// <summary>
	/// True while the panel opened by torlelor-button is shown; while true, Check ignores every
	/// button after the link labels.
	/// </summary>
	public  bool fan = false;

	public float _magnitude = 0.3f;

	public GameObject fadeobj;
	public Animator fadeanim;

	public GameObject t1;
	/// <summary>
	/// Seconds of gaze on the current collider; the target fires at 1, and the halo cutoff falls
	/// from 1 to 0 as this grows.
	/// </summary>
	public float delay = 0;
	public float delay2;
	public Vector2 mPos;
	
	public Material Halo;
	/// <summary>
	/// Last frame's collider name; a different name restarts the timer, so two objects sharing a
	/// name keep counting.
	/// </summary>
	public string lasthit;
	public Collider colhit;

	// Use this for initialization
	public virtual void  Start () {
	

				// Both ray objects are found by scene name once; Update reads their positions
				// every frame, so they must exist.
				RayStartDirection = GameObject.Find ("VR-CursorColliderA");
				RayDirection = GameObject.Find ("VR-RayDirection");
				// Cached for Check and RollOn, so fantom, purch, purchbutt and fadeobj must be
				// assigned.
				fantomanim = fantom.GetComponent ("Animator") as Animator;
				purchanim = purch.GetComponent ("Animator") as Animator;
				purchbuttanim = purchbutt.GetComponent ("Animator") as Animator;
				fadeanim = fadeobj.GetComponent ("Animator") as Animator;
				lineRenderer = this.GetComponent<LineRenderer>();
	
		}

	public GameObject RayDirection;
	public Vector3 RayDirectionA;
	public GameObject RayStartDirection;
	public Vector3 RayStartDirectionA;
	public LineRenderer lineRenderer;
	public Camera cam;

	public Transform TargetRot;
	
	// Update is called once per frame
	public virtual void  Update () {

						

		RayDirectionA  = RayDirection.transform.position;
		RayStartDirectionA = RayStartDirection.transform.position;


		// The marker is projected to the screen and turned back into a camera ray, so the ray
		// starts at the camera and passes through the marker.
		Vector3 p = cam.WorldToScreenPoint (RayDirectionA);

		transform.rotation = TargetRot.rotation;


					if (Options.MenuVR) {

			// InverseLerp(1, 0, delay) is 1 minus delay, clamped: delay 0.25 gives 0.75, and one
			// full second gives 0.
			Halo.SetFloat ("_Cutoff", Mathf.InverseLerp (1,0,delay));

			ray = cam.ScreenPointToRay (new  Vector2(p.x,p.y));


						// A miss on the previous frame leaves the collider null, which restarts
						// the timer.
						if(hit.collider==null)
						{
							delay = 0;
						}     
						
											if (Physics.Raycast(ray, out hit,20))
											{

												// The cursor follows hit distances between 1.12 and
												// 15; outside that range it gets 1.12, so a hit at 5
												// sends 5, and hits at 0.8 or 17 send 1.12.
												if(hit.distance < 15)
												{
												if(hit.distance > 1.12f)
												{
													CursorSize.Self.SendMessage("Changes",hit.distance,SendMessageOptions.DontRequireReceiver);
												}
												else{CursorSize.Self.SendMessage("Changes",1.12f,SendMessageOptions.DontRequireReceiver);}
												}else{CursorSize.Self.SendMessage("Changes",1.12f,SendMessageOptions.DontRequireReceiver);}


												if(hit.collider.name != lasthit)
												{delay = 0;}


												lasthit = hit.collider.name;

												// Objects tagged backgrounds never fire; anything
												// else fires after about a second of unbroken gaze.
												if(hit.collider.tag != "backgrounds")
												{

														if(delay < 1)
														{
																delay = delay + Time.deltaTime;
																delay2 = delay;
																 
														}
														else
														{

															// The reset comes before firing, so a target kept in
															// view fires again after another second.
															delay = 0;
															 

															// Any component on the hit object with an Action
															// method, such as MovingDots or UnOpClose, runs
															// before Check; a missing receiver is no error.
															hit.transform.SendMessage("Action", SendMessageOptions.DontRequireReceiver);
															Check();
															 
														}
												 
												}
												else{
 

														delay = 0;
														// A background hit resends the distance with only
														// the 1.12 floor, so a wall at 17 sends 17 after the
														// 1.12 sent above.
														if(hit.distance > 1.12f)
														{
															CursorSize.Self.SendMessage("Changes",hit.distance,SendMessageOptions.DontRequireReceiver);
														}
														else{CursorSize.Self.SendMessage("Changes",1.12f,SendMessageOptions.DontRequireReceiver);}
												
												}

												}else{

													Debug.Log("Default");
													CursorSize.Self.SendMessage("Changes",1.12f,SendMessageOptions.DontRequireReceiver);
												}
								
			 } // MenuVR


		
	

	}


	/// <summary>
	/// Runs once per completed dwell; it tests the name against every button in turn, and a name
	/// that matches none does nothing.
	/// </summary>
	public   virtual void Check()
	{	
		if(hit.collider.name == ("torlelor-button"))
			{ 

			// The panel appears only from its OFF state, so gazing again while it opens or is
			// shown does nothing.
			if(fantomanim.GetCurrentAnimatorStateInfo(0).IsName("Caldania-OFF"))
			{
				fantomanim.Play ("Caldania-Appear");
				fan = true;
			}

		}


		if(hit.collider.name == ("TXT-TapToClose"))
			{

			fantomanim.Play ("Caldania-Disappear");
			fan = false;


		}

		// The four link labels open external pages in the system browser.
		if(hit.collider.name ==("TXT-WebSite")){
			
			Application.OpenURL("https://www.Caldania.com");
		}
		
		if(hit.collider.name ==("TXT-Soundcloud")){
			
			Application.OpenURL("https://www.soundcloud.com/sample-artist");
		}
		if(hit.collider.name ==("TXT-ARTIST-EMAIL")){
			
			Application.OpenURL("http://sample-artist.example");
		}
		if(hit.collider.name ==("TXT-Bandcamp")){
			
			Application.OpenURL("https://www.sample-artist.bandcamp.com/album/sample-album");
		}


				// Every button from here through TXT-Back is inert while the panel is open.
				if(fan == false)
				{

					if(hit.collider.name=="DotVer"){
						


							dragin2 = true;

					}
					if(hit.collider.name=="DotHor"){
						
						
							dragin1 = true;

					}

					// number sets the mode before skafec runs: 1 for TakeOff, -1 for Buy, 0 for
					// Equip.
					if(hit.collider.name == ("TakeOff"))
					{
						Options.number = 1;
						Options.skafec ();
						Options.colorch = true;


					}

					if(hit.collider.name == ("Buy-Button"))
					{
						Options.number = -1;
						Options.skafec ();
					}

					if(hit.collider.name == ("Equip-Button"))
					{
						Options.number = 0;
						Options.skafec ();
					}




				// Ctype records the control mode: 1 for touch, 0 for gyro, 2 for VR.
				// MicControl.Start reads Options.VR to keep or deactivate the microphone object.
				if(hit.collider.name == ("StartButton-Touch")){
					
					Options.Ctype = 1;
					Options.VR = false;
					StartCoroutine(RollOn());
					}
					
					if(hit.collider.name == ("StartButton-Gyro")){
						
						Options.Ctype = 0;
					if(!Input.gyro.enabled)
						{
						Input.gyro.enabled = true;
					}
					Options.VR = false;
						
						StartCoroutine(RollOn());
				}

					if(hit.collider.name == ("StartButton-VR")){
						
						Options.Ctype = 2;
					if(!Input.gyro.enabled)
					{
						Input.gyro.enabled = true;
					}
					Options.VR = true;
						
						StartCoroutine(RollOn());
				}
					
					// The payment, buy and upgrade toggle buttons act through the "Action" that
					// Update has sent them, once per gaze.
					
					if(hit.collider.name == ("BuyUpgrade-A")){
						
						// A, B and C map to upgrade indices 0, 1 and 2.
						Options.UpgradesBuy(0);

					}
					if(hit.collider.name == ("BuyUpgrade-B")){
						
						Options.UpgradesBuy(1);

					}
					if(hit.collider.name == ("BuyUpgrade-C")){
						
						Options.UpgradesBuy(2);

					}
					
					// Opening the big shop also calls Upclose and hides the shop button;
					// Close-Icon reverses both animations.
					if(hit.collider.name == ("M-AddMoney")){
						
						Options.BigShopAnim.Play("ShopBig-Appear");
						Options.Upclose();
						Options.BigShopButtonAnimator.Play("Disappear");
						Options.UpgradeTextBigShop();

					}

                    if (hit.collider.name == ("Close-Icon"))
                    {
                        
						Options.BigShopAnim.Play("ShopBig-Disappear");
						Options.BigShopButtonAnimator.Play("Appear");

					}
					
					if(hit.collider.name == ("Close")){
						
						Options.Upclose();

					}
					
					// Tabs pair up as main1 PowerUp, main2 Options, main3 Statistic and main4
					// Play. An Off button moves camera1, shows its own on object and the other
					// tabs' off objects, then calls Zonable; its On button calls Back, swaps its
					// own pair and calls Zonab.
					if(hit.collider.name == ("MB-Options-Off"))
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
					
					if(hit.collider.name == ("MB-Options-On"))
					{
						
						camera1.Back();
						main2on.SetActive(false);
						main2off.SetActive(true);
						Options.Zonab();
						
					}

					
					if(hit.collider.name == ("MB-Play-Off"))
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
					
					if(hit.collider.name == ("MB-Play-On"))
					{
						
						camera1.Back();
						main4on.SetActive(false);
						main4off.SetActive(true);
						Options.Zonab();
						
					}

					if(hit.collider.name == ("MB-PowerUp-Off"))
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
					
					if(hit.collider.name == ("MB-PowerUp-On"))
					{
						
						camera1.Back();
						main1on.SetActive(false);
						main1off.SetActive(true);
						Options.Zonab();
						
					}

					if(hit.collider.name == ("MB-Statistic-Off"))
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
					
					if(hit.collider.name == ("MB-Statistic-On"))
					{
						
						camera1.Back();
						main3on.SetActive(false);
						main3off.SetActive(true);
						Options.Zonab();
						
					}


					// TXT-Top-1 to TXT-Top-10 set hey to 1 through 10 before UsedBadge.
					if(hit.collider.name == ("TXT-Top-1"))
					{
						

						Options.hey = 1;
						Options.UsedBadge();

						

	

					}
					
					if(hit.collider.name == ("TXT-Top-2"))
					{
						
						Options.hey = 2;
						Options.UsedBadge();
						
					}

					if(hit.collider.name == ("TXT-Top-3"))
					{
						
						
						Options.hey = 3;
						Options.UsedBadge();


					}
					
					if(hit.collider.name == ("TXT-Top-4"))
					{
						
						Options.hey = 4;
						Options.UsedBadge();
						
					}
					
					if(hit.collider.name == ("TXT-Top-5"))
					{
						
						
						Options.hey = 5;
						Options.UsedBadge();
						

					}
					
					if(hit.collider.name == ("TXT-Top-6"))
					{
						
						Options.hey = 6;
						Options.UsedBadge();
						
					}

                    if (hit.collider.name == ("TXT-Top-7"))
                    {
						
						Options.hey = 7;
						Options.UsedBadge();

					}
					
					if(hit.collider.name == ("TXT-Top-8"))
					{
						
						
						Options.hey = 8;
						Options.UsedBadge();


					}
					
					if(hit.collider.name == ("TXT-Top-9"))
					{
						
						
						Options.hey = 9;
						Options.UsedBadge();


					}
					
					if(hit.collider.name == ("TXT-Top-10"))
					{
						
						Options.hey = 10;
						Options.UsedBadge();
						
					}
					
					if(hit.collider.name == ("CheckBox-On"))
					{
						
						Options.GyroT = 1;

						
					}
					if(hit.collider.name == ("CheckBox-Off"))
					{
						
						Options.GyroT = -1;
						
					}

					// Plays the click and shows the in-app panel; TXT-Back hides it.
					if(hit.collider.name == ("B-InAppPurchase"))
					{
						
				
						purchbuttanim.Play("InAppPurchase-Click");
						purchanim.Play("InApp-Appear");
					}

				if(hit.collider.name == ("TXT-Back"))
				{
					
					purchanim.Play("InApp-Disappear");
					
				}

				}





			}

	/// <summary>
	/// Saves Options and starts the fade, then waits half a second so the fade plays before the
	/// Loading scene replaces this one.
	/// </summary>
	public virtual IEnumerator RollOn(){

		Options.Save ();
		fadeanim.Play("Fade-A");
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Loading");
		
	}
	}
