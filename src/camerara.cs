/*
 * Follows a target transform across the horizontal plane at a fixed height offset, fades two
 * materials according to distance to the target, and blends eight weights that are passed to
 * playanimmainhero. Each FixedUpdate picks a state index, atarashii, from static flags on Makina,
 * shroom and timebonus or from the Pill and Nyan coroutines. It then smooths the one-hot weight
 * array CurF toward that index and copies it into playanimmainhero.Self.F, together with a
 * smoothed Alco value. Start switches between the normal and VR camera rigs according to
 * Options.VR, and Awake publishes the instance through the static Self.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class camerara : MonoBehaviour {
	public GameObject pausecamera;
	public GameObject guicamera;
	public GameObject normalcamera;

	public GameObject VRcamera1;
	public GameObject VRcamera2;

	public float camerafield;
	public float startCamerafield;

	public Transform target;

	public float baseAOutline;
	public float distMult;
	public float baseA;
	/// <summary>
	/// Horizontal distance from the camera to the target, recomputed every FixedUpdate; static, so
	/// other code can read it without a reference.
	/// </summary>
	[NonSerialized]
	public static float distance;

	public Material outline;

	public Material boy;

	[NonSerialized]
	public static int NyanNum;
	public float rotationDamping = 3f;
	[NonSerialized]
	public static float followSpeed;

	[NonSerialized]
	public static float colorb;


	public GameObject VRobj;

    public float ttime;
    public int thing = 1;
    /// <summary>
    /// Whole-unit offset added to the target's y to give the camera height.
    /// </summary>
    public int thisfuckingheightvarchangeit;

    public float zoffset;
    public float xoffset;
    
    public GameObject Myself;
    
    public float NyanTimer;
    public float tor;
    public float dor;


    public float CurFov;
	public float CurAlco;
	public float FOV;

	/// <summary>
	/// State index 0–7 that chooses which CurF slot is driven to 1. It is a float switched as a
	/// double, so a non-integer value matches no case and leaves the weights where they are.
	/// </summary>
	public float atarashii;

	public float cameraFollowX;
	public float cameraFollowZ;

	public float NewAlco;
	public float AlcoMediator;

	/// <summary>
	/// Each of these holds the SmoothDamp velocity for one CurF slot (CurFov1 for CurF[0], and so
	/// on); sharing one between slots would couple their motion.
	/// </summary>
	public float CurFov1;
	public float CurFov2;
	public float CurFov3;
	public float CurFov4;
	public float CurFov5;
    public float CurFov6;
    public float CurFov7;
    public float CurFov8;

    /// <summary>
    /// Eight slots, matching the eight switch cases and the copy loop into playanimmainhero.Self.F.
    /// </summary>
    public float[] CurF = new float[8];


    [NonSerialized]
	public static camerara Self;


    public virtual void Awake()
    {
        // Set in Awake so other scripts can reach the instance from their own Start.
        Self = this;
        Myself = gameObject;
	}

    public virtual void Start()
    {
        NyanNum = 1;
        tor = 1;
        
        ttime = 0;
		CurAlco = 0;
		NewAlco= 0;
		
		// The two blocks are exact mirrors: one rig is turned on and the other off.
		if (Options.VR == false)
        {
            VRobj.SetActive(false);
            pausecamera.SetActive(true);
            normalcamera.SetActive(true);

            guicamera.SetActive(true);

            VRcamera1.SetActive(false);
			VRcamera2.SetActive(false);
		}
		
		if (Options.VR == true)
        {
            VRobj.SetActive(true);
            pausecamera.SetActive(false);
            normalcamera.SetActive(false);
            guicamera.SetActive(false);

            VRcamera1.SetActive(true);
			VRcamera2.SetActive(true);
		}
	}

	/// <summary>
	/// Leaves atarashii and CurF untouched, so the weights keep blending from their current values.
	/// </summary>
	public virtual void ResetState(){
		ttime = 0;
		CurAlco = 0;
		NewAlco = 0;
		tor =1f;
		NyanNum = 1;
	}

    public virtual void FixedUpdate()
    {
        // Vector2 drops the height, so only x/z separation affects the fading below.
        distance =Vector2.Distance(new Vector2 ( target.position.x, target.position.z), new Vector2 ( transform.position.x, transform.position.z));
		var alpha = outline.GetColor("_OutlineColor");
		// Outline alpha falls as distance grows; for example, baseAOutline 1, distMult 0.1 and
		// distance 4 give 0.6. No clamp is applied here.
		alpha.a = baseAOutline - distance * distMult;
		outline.SetColor ("_OutlineColor", alpha);

		// The boy material's alpha rises by 0.75 per unit of distance from baseA.
		colorb = baseA + distance * 0.75f;

		float wantedHeight;

        var boyColor = boy.color;
        boyColor.a = colorb;
        boy.color = boyColor;
        
        // Caps alpha at 0.99 with a second write; for example, baseA 0.5 at distance 1 gives 1.25,
        // which becomes 0.99. There is no lower cap.
        if (boy.color.a > 0.99f)
        {
            boyColor = boy.color;
            boyColor.a = 0.99f;
            boy.color = boyColor;
            
        }

        wantedHeight = target.position.y + thisfuckingheightvarchangeit;
		
		// x and z follow with a smoothTime of 0.05 s, while height is set directly with no
		// smoothing.
		float NewXj = Mathf.SmoothDamp (transform.position.x, target.position.x,ref cameraFollowX, 0.05f);
		transform.position = new Vector3(NewXj, transform.position.y, transform.position.z);
		float Newzj = Mathf.SmoothDamp (transform.position.z, target.position.z, ref cameraFollowZ, 0.05f);
		transform.position = new Vector3(transform.position.x, transform.position.y, Newzj);
		transform.position = new Vector3(transform.position.x, wantedHeight, transform.position.z);

        // The checks run in order and later ones win: Makina.avBonus gives 6, shroom.avBonus gives
        // 3, slowingdown gives 1, and time slow gives 0. For example, Makina.avBonus together with
        // tslow ends at 0.
        if (Makina.avBonus)
        {
            atarashii = 6;
        }
        if (shroom.avBonus)
        {
            atarashii = 3;
        }

        if (Makina.slowingdown)
        {
            atarashii = 1;
        }

        if (Makina.tslow || timebonus.avBonus)
        {
            atarashii = 0;
       }

        // The default of 2 applies only when no flag is set, and it leaves 4 and 7 alone so a
        // running Pill or Nyan keeps its state.
        if (Makina.tslow == false && timebonus.avBonus == false && Makina.avBonus == false && shroom.albonus == false &&Makina.slowingdown ==false && shroom.avBonus == false && atarashii != 7 && atarashii != 4)
        {
            atarashii = 2;
        }

        // shroom.albonus overrides every earlier choice with 5 and is the only input that sets the
        // Alco target to 1.
        if (shroom.albonus)
        {
            atarashii = 5;
            NewAlco = 1;
        }
        else
        {
            NewAlco = 0;
        }


        // Each case drives its own slot toward 1 and the rest toward 0 over about 0.3 s, so
        // changing state crossfades the weights instead of snapping them.
        switch ((double)atarashii)
        {
            case 0:
                CurF[0] = Mathf.SmoothDamp(CurF[0], 1, ref CurFov1, 0.3f);
                CurF[1] = Mathf.SmoothDamp(CurF[1], 0, ref CurFov2, 0.3f);
                CurF[2] = Mathf.SmoothDamp(CurF[2], 0, ref CurFov3, 0.3f);
                CurF[3] = Mathf.SmoothDamp(CurF[3], 0, ref CurFov4, 0.3f);
                CurF[4] = Mathf.SmoothDamp(CurF[4], 0, ref CurFov5, 0.3f);
                CurF[5] = Mathf.SmoothDamp(CurF[5], 0, ref CurFov6, 0.3f);
                CurF[6] = Mathf.SmoothDamp(CurF[6], 0, ref CurFov7, 0.3f);
                CurF[7] = Mathf.SmoothDamp(CurF[7], 0, ref CurFov8, 0.3f);
                break;

            case 1:
                CurF[0] = Mathf.SmoothDamp(CurF[0], 0, ref CurFov1, 0.3f);
                CurF[1] = Mathf.SmoothDamp(CurF[1], 1, ref CurFov2, 0.3f);
                CurF[2] = Mathf.SmoothDamp(CurF[2], 0, ref CurFov3, 0.3f);
                CurF[3] = Mathf.SmoothDamp(CurF[3], 0, ref CurFov4, 0.3f);
                CurF[4] = Mathf.SmoothDamp(CurF[4], 0, ref CurFov5, 0.3f);
                CurF[5] = Mathf.SmoothDamp(CurF[5], 0, ref CurFov6, 0.3f);
                CurF[6] = Mathf.SmoothDamp(CurF[6], 0, ref CurFov7, 0.3f);
                CurF[7] = Mathf.SmoothDamp(CurF[7], 0, ref CurFov8, 0.3f);
                break;

            case 2:
                CurF[0] = Mathf.SmoothDamp(CurF[0], 0, ref CurFov1, 0.3f);
                CurF[1] = Mathf.SmoothDamp(CurF[1], 0, ref CurFov2, 0.3f);
                CurF[2] = Mathf.SmoothDamp(CurF[2], 1, ref CurFov3, 0.3f);
                CurF[3] = Mathf.SmoothDamp(CurF[3], 0, ref CurFov4, 0.3f);
                CurF[4] = Mathf.SmoothDamp(CurF[4], 0, ref CurFov5, 0.3f);
                CurF[5] = Mathf.SmoothDamp(CurF[5], 0, ref CurFov6, 0.3f);
                CurF[6] = Mathf.SmoothDamp(CurF[6], 0, ref CurFov7, 0.3f);
                CurF[7] = Mathf.SmoothDamp(CurF[7], 0, ref CurFov8, 0.3f);
                break;

            case 3:
                CurF[0] = Mathf.SmoothDamp(CurF[0], 0, ref CurFov1, 0.3f);
                CurF[1] = Mathf.SmoothDamp(CurF[1], 0, ref CurFov2, 0.3f);
                CurF[2] = Mathf.SmoothDamp(CurF[2], 0, ref CurFov3, 0.3f);
                CurF[3] = Mathf.SmoothDamp(CurF[3], 1, ref CurFov4, 0.3f);
                CurF[4] = Mathf.SmoothDamp(CurF[4], 0, ref CurFov5, 0.3f);
                CurF[5] = Mathf.SmoothDamp(CurF[5], 0, ref CurFov6, 0.3f);
                CurF[6] = Mathf.SmoothDamp(CurF[6], 0, ref CurFov7, 0.3f);
                CurF[7] = Mathf.SmoothDamp(CurF[7], 0, ref CurFov8, 0.3f);
                break;

            case 4:
                CurF[0] = Mathf.SmoothDamp(CurF[0], 0, ref CurFov1, 0.3f);
                CurF[1] = Mathf.SmoothDamp(CurF[1], 0, ref CurFov2, 0.3f);
                CurF[2] = Mathf.SmoothDamp(CurF[2], 0, ref CurFov3, 0.3f);
                CurF[3] = Mathf.SmoothDamp(CurF[3], 0, ref CurFov4, 0.3f);
                CurF[4] = Mathf.SmoothDamp(CurF[4], 1, ref CurFov5, 0.3f);
                CurF[5] = Mathf.SmoothDamp(CurF[5], 0, ref CurFov6, 0.3f);
                CurF[6] = Mathf.SmoothDamp(CurF[6], 0, ref CurFov7, 0.3f);
                CurF[7] = Mathf.SmoothDamp(CurF[7], 0, ref CurFov8, 0.3f);
                break;

            case 5:
                CurF[0] = Mathf.SmoothDamp(CurF[0], 0, ref CurFov1, 0.3f);
                CurF[1] = Mathf.SmoothDamp(CurF[1], 0, ref CurFov2, 0.3f);
                CurF[2] = Mathf.SmoothDamp(CurF[2], 0, ref CurFov3, 0.3f);
                CurF[3] = Mathf.SmoothDamp(CurF[3], 0, ref CurFov4, 0.3f);
                CurF[4] = Mathf.SmoothDamp(CurF[4], 0, ref CurFov5, 0.3f);
                CurF[5] = Mathf.SmoothDamp(CurF[5], 1, ref CurFov6, 0.3f);
                CurF[6] = Mathf.SmoothDamp(CurF[6], 0, ref CurFov7, 0.3f);
                CurF[7] = Mathf.SmoothDamp(CurF[7], 0, ref CurFov8, 0.3f);
                break;

            case 6:
                CurF[0] = Mathf.SmoothDamp(CurF[0], 0, ref CurFov1, 0.3f);
                CurF[1] = Mathf.SmoothDamp(CurF[1], 0, ref CurFov2, 0.3f);
                CurF[2] = Mathf.SmoothDamp(CurF[2], 0, ref CurFov3, 0.3f);
                CurF[3] = Mathf.SmoothDamp(CurF[3], 0, ref CurFov4, 0.3f);
                CurF[4] = Mathf.SmoothDamp(CurF[4], 0, ref CurFov5, 0.3f);
                CurF[5] = Mathf.SmoothDamp(CurF[5], 0, ref CurFov6, 0.3f);
                CurF[6] = Mathf.SmoothDamp(CurF[6], 1, ref CurFov7, 0.3f);
                CurF[7] = Mathf.SmoothDamp(CurF[7], 0, ref CurFov8, 0.3f);
                break;

            case 7:
                CurF[0] = Mathf.SmoothDamp(CurF[0], 0, ref CurFov1, 0.3f);
                CurF[1] = Mathf.SmoothDamp(CurF[1], 0, ref CurFov2, 0.3f);
                CurF[2] = Mathf.SmoothDamp(CurF[2], 0, ref CurFov3, 0.3f);
                CurF[3] = Mathf.SmoothDamp(CurF[3], 0, ref CurFov4, 0.3f);
                CurF[4] = Mathf.SmoothDamp(CurF[4], 0, ref CurFov5, 0.3f);
                CurF[5] = Mathf.SmoothDamp(CurF[5], 0, ref CurFov6, 0.3f);
                CurF[6] = Mathf.SmoothDamp(CurF[6], 0, ref CurFov7, 0.3f);
                CurF[7] = Mathf.SmoothDamp(CurF[7], 1, ref CurFov8, 0.3f);
                break;
        }

        // playanimmainhero.Self must exist and its F must hold at least eight entries.
        for (int ee =0; ee <8;ee++)playanimmainhero.Self.F[ee] = CurF[ee];


        // Alco eases between 0 and 1 over about 0.3 s.
        CurAlco = Mathf.SmoothDamp(CurAlco, NewAlco, ref AlcoMediator, 0.3f);
        playanimmainhero.Alco = CurAlco;

        
	}

	/// <summary>
	/// Runs only through StartCoroutine. ttime gains 4 × deltaTime per frame, so state 4 lasts
	/// about 0.25 s, though any flag checked in FixedUpdate overwrites it sooner. The coroutine
	/// ends by setting 2, and the next FixedUpdate reapplies any active flag.
	/// </summary>
	public virtual System.Collections.IEnumerator Pill(){
		ttime = 0;
		atarashii = 4;
		while (ttime <1 ) {
			ttime += Time.deltaTime*4;
			yield return null;
		}
		atarashii = 2;
	}
	
	/// <summary>
	/// NyanTimer gains a fixed 0.01 per frame rather than per second, so state 7 lasts about 100
	/// frames (about 1.7 s at 60 fps), and a higher frame rate shortens it.
	/// </summary>
	public virtual System.Collections.IEnumerator Nyan(){
		NyanTimer = 0;
		atarashii = 7;
		while (NyanTimer < 1) {
			NyanTimer += 0.01f;
			yield return null;
		}
		atarashii = 2;
	}
}
