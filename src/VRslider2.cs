/*
 * Runs a gaze-operated menu for VR mode. Each frame while Options.MenuVR is set, Update casts rays
 * and times how long the gaze rests on the collider held in colhit. After one second it sends that
 * collider an "Action" message and passes control to Check. Check routes by object name to the
 * shared Options and camera1 components, the animators and the tab objects, so renaming a scene
 * object disconnects its button. The fan flag splits input into two modes, and the start buttons
 * save, fade and load the loading scene through RollOn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using Boo.Lang;
[System.Serializable]
public class VRslider2 : MonoBehaviour
{
    public float min = -0.5f;
    public float max = 1.22f;
    public float min1 = -0.99f;
    public float max1 = 0.99f;
    public Ray ray;
    /// <summary>
    /// Set by gazing at DotHor (dragin1) or DotVer (dragin2); this class never sets them back to
    /// false.
    /// </summary>
    public bool dragin1;
    public bool dragin2;
    public RaycastHit hit = new RaycastHit();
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
    /// True after torlelor-button opens its panel and false after TXT-TapToClose; Check uses it to
    /// choose which set of buttons responds.
    /// </summary>
    public bool fan;
    public float _magnitude = 0.3f;
    public GameObject fadeobj;
    public Animator fadeanim;
    public GameObject t1;
    /// <summary>
    /// Seconds the gaze has rested on the current target; reset to 0 on a target change, after a
    /// trigger, or on a collider tagged backgrounds.
    /// </summary>
    public float delay;
    public Vector2 mPos;
    public Material Halo;
    public RaycastHit lasthit = new RaycastHit();
    public Collider colhit;
    public GameObject RayDirection;
    /// <summary>
    /// Looks up the four Animators by component name, so fantom, purch, purchbutt and fadeobj must
    /// be assigned before Start runs. The scene also needs an object named VR-RayDirection for
    /// Update's first raycast.
    /// </summary>
    public virtual void Start()
    {
        RayDirection = GameObject.Find("VR-RayDirection");
        fantomanim = (Animator)fantom.GetComponent("Animator");
        purchanim = (Animator)purch.GetComponent("Animator");
        purchbuttanim = (Animator)purchbutt.GetComponent("Animator");
        fadeanim = (Animator)fadeobj.GetComponent("Animator");
    }
    public virtual void Update()
    {
        if (Options.MenuVR)
        {
            // The cutoff runs opposite to the timer and is clamped: delay 0 gives 1, 0.25 gives
            // 0.75, and 1 or more gives 0.
            Halo.SetFloat("_Cutoff", Mathf.InverseLerp(1f, 0f, delay));
            // The ray points from this object toward the direction marker.
            Physics.Raycast(transform.position, RayDirection.transform.position - transform.position, out hit, 10000f);
            Debug.DrawLine(transform.position, RayDirection.transform.position, Color.red);
            // A gaze that moves to another collider restarts the dwell timer, so the eye must stay
            // on one object for the full second.
            if (lasthit.collider != hit.collider)
            {
                lasthit = hit;
                delay = 0;
            }
            // This second cast uses the ray field rather than the direction marker, and it
            // overwrites hit. The branch also needs colhit to be non-null, and this class only
            // reads that field.
            if (Physics.Raycast(ray, out hit, 100f) && colhit != null)
            {
                Change();
                // Background colliders still show their name through Change but never trigger, and
                // the timer stays at 0 while they are gazed at.
                if (colhit.tag != "backgrounds")
                {
                    // The timer resets before firing, so a steady gaze repeats the action about
                    // once per second, roughly 60 frames at 60 fps.
                    if (delay >= 1f)
                    {
                        delay = 0;
                        colhit.SendMessage("Action", SendMessageOptions.DontRequireReceiver);
                        Check();
                    }
                    else
                    {
                        delay = delay + Time.deltaTime;
                    }
                }
                else
                {
                    delay = 0;
                }
            }
        }
    }
    /// <summary>
    /// Shows the gazed object's name on t1's TextMesh, so t1 must carry a TextMesh. The Boo
    /// addition with an empty string yields the name as a string.
    /// </summary>
    public virtual void Change()
    {
        (((TextMesh)t1.GetComponent(typeof(TextMesh)))).text = RuntimeServices.op_Addition(string.Empty, colhit.name);
    }
    /// <summary>
    /// Each test is a separate if on colhit.name, so an unknown name does nothing.
    /// </summary>
    public virtual void Check()
    {
        // The open and close tests run before the fan checks, so a name that changes fan is judged
        // under the new value in the same call.
        if (colhit.name == "torlelor-button")
        {
            // Appear plays only from the off state on layer 0, so a repeated trigger while the
            // panel is appearing or open does nothing.
            if (fantomanim.GetCurrentAnimatorStateInfo(0).IsName("Caldania-OFF"))
            {
                fantomanim.Play("Caldania-Appear");
                fan = true;
            }
        }
        if (colhit.name == "TXT-TapToClose")
        {
            fantomanim.Play("Caldania-Disappear");
            fan = false;
        }
        // While the panel is open, only these four link buttons respond, each opening a page
        // through Application.OpenURL.
        if (fan == true)
        {
            if (colhit.name == "TXT-WebSite")
            {
                Application.OpenURL("https://www.studio-site.example");
            }
            if (colhit.name == "TXT-Soundcloud")
            {
                Application.OpenURL("https://www.soundcloud.com/sample-artist");
            }
            if (colhit.name == "TXT-ARTIST-EMAIL")
            {
                Application.OpenURL("http://dj-page.example");
            }
            if (colhit.name == "TXT-Bandcamp")
            {
                Application.OpenURL("https://www.sample-artist.bandcamp.com/album/first-album");
            }
        }
        if (fan == false)
        {
            if (colhit.name == "DotVer")
            {
                dragin2 = true;
            }
            if (colhit.name == "DotHor")
            {
                dragin1 = true;
            }
            // These three buttons each write a different Options.number (1, -1, 0) before calling
            // skafec; only TakeOff also sets colorch.
            if (colhit.name == "TakeOff")
            {
                Options.number = 1;
                Options.skafec();
                Options.colorch = true;
            }
            if (colhit.name == "Buy-Button")
            {
                Options.number = -1;
                Options.skafec();
            }
            if (colhit.name == "Equip-Button")
            {
                Options.number = 0;
                Options.skafec();
            }
            // Ctype records which start button was used: 1 for touch, 0 for gyro, 2 for VR. Only
            // the gyro and VR starts switch the gyroscope on, and only VR sets Options.VR to true.
            if (colhit.name == "StartButton-Touch")
            {
                Options.Ctype = 1;
                Options.VR = false;
                StartCoroutine_Auto(RollOn());
            }
            if (colhit.name == "StartButton-Gyro")
            {
                Options.Ctype = 0;
                if (Input.gyro.enabled == false)
                {
                    Input.gyro.enabled = true;
                }
                Options.VR = false;
                StartCoroutine_Auto(RollOn());
            }
            if (colhit.name == "StartButton-VR")
            {
                Options.Ctype = 2;
                if (Input.gyro.enabled == false)
                {
                    Input.gyro.enabled = true;
                }
                Options.VR = true;
                StartCoroutine_Auto(RollOn());
            }
            // The payment, buy and upgrade toggle buttons act through the "Action" that Update
            // has sent them, once per trigger.
            if (colhit.name == "BuyUpgrade-A")
            {
                Options.UpgradesBuy(0);
            }
            if (colhit.name == "BuyUpgrade-B")
            {
                Options.UpgradesBuy(1);
            }
            if (colhit.name == "BuyUpgrade-C")
            {
                Options.UpgradesBuy(2);
            }
            if (colhit.name == "M-AddMoney")
            {
                Options.BigShopAnim.Play("ShopBig-Appear");
                Options.UpgradeTextBigShop();
            }
            if (colhit.name == "Close-Icon")
            {
                Options.BigShopAnim.Play("ShopBig-Disappear");
            }
            if (colhit.name == "Close")
            {
                Options.Upclose();
            }
            // Each -Off tab button moves the camera, shows its own on object and the other three
            // off objects, and hides the rest. The pairs are Options with main2, Play with main4,
            // PowerUp with main1 and Statistic with main3.
            if (colhit.name == "MB-Options-Off")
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
            // An -On button returns the camera with Back and swaps only its own pair, leaving the
            // other tabs' objects unchanged, then calls Zonab instead of Zonable.
            if (colhit.name == "MB-Options-On")
            {
                camera1.Back();
                main2on.SetActive(false);
                main2off.SetActive(true);
                Options.Zonab();
            }
            if (colhit.name == "MB-Play-Off")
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
            if (colhit.name == "MB-Play-On")
            {
                camera1.Back();
                main4on.SetActive(false);
                main4off.SetActive(true);
                Options.Zonab();
            }
            if (colhit.name == "MB-PowerUp-Off")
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
            if (colhit.name == "MB-PowerUp-On")
            {
                camera1.Back();
                main1on.SetActive(false);
                main1off.SetActive(true);
                Options.Zonab();
            }
            if (colhit.name == "MB-Statistic-Off")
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
            if (colhit.name == "MB-Statistic-On")
            {
                camera1.Back();
                main3on.SetActive(false);
                main3off.SetActive(true);
                Options.Zonab();
            }
            // The ten leaderboard rows set Options.hey to their row number, 1 to 10, before
            // calling UsedBadge.
            if (colhit.name == "TXT-Top-1")
            {
                Options.hey = 1;
                Options.UsedBadge();
            }
            if (colhit.name == "TXT-Top-2")
            {
                Options.hey = 2;
                Options.UsedBadge();
            }
            if (colhit.name == "TXT-Top-3")
            {
                Options.hey = 3;
                Options.UsedBadge();
            }
            if (colhit.name == "TXT-Top-4")
            {
                Options.hey = 4;
                Options.UsedBadge();
            }
            if (colhit.name == "TXT-Top-5")
            {
                Options.hey = 5;
                Options.UsedBadge();
            }
            if (colhit.name == "TXT-Top-6")
            {
                Options.hey = 6;
                Options.UsedBadge();
            }
            if (colhit.name == "TXT-Top-7")
            {
                Options.hey = 7;
                Options.UsedBadge();
            }
            if (colhit.name == "TXT-Top-8")
            {
                Options.hey = 8;
                Options.UsedBadge();
            }
            if (colhit.name == "TXT-Top-9")
            {
                Options.hey = 9;
                Options.UsedBadge();
            }
            if (colhit.name == "TXT-Top-10")
            {
                Options.hey = 10;
                Options.UsedBadge();
            }
            // This class sets GyroT only to 1 or -1, never to 0.
            if (colhit.name == "CheckBox-On")
            {
                Options.GyroT = 1;
            }
            if (colhit.name == "CheckBox-Off")
            {
                Options.GyroT = -1;
            }
            // The purchase button plays its click animation and opens the panel; TXT-Back only
            // closes it.
            if (colhit.name == "B-InAppPurchase")
            {
                purchbuttanim.Play("InAppPurchase-Click");
                purchanim.Play("InApp-Appear");
            }
            if (colhit.name == "TXT-Back")
            {
                purchanim.Play("InApp-Disappear");
            }
        }
    }
    /// <summary>
    /// Saves through Options first, then starts the fade and waits half a second of scaled time so
    /// the fade shows before the Loading scene replaces this one.
    /// </summary>
    public virtual IEnumerator RollOn()
    {
        Options.Save();
        fadeanim.Play("Fade-A");
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Loading");
    }
    public virtual void Main()
    {
    }
}
