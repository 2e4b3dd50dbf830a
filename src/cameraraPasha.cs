/*
 * Drives a follow camera on each physics step. It fades an outline material and the hero material
 * by the camera's horizontal distance to the target, and eases the camera toward the target. It
 * also picks a FOV level from static bonus flags. When that level differs from CurFov, the Change
 * coroutine eases CurFov toward it and publishes each value to playanimmainhero.FOVfloat. ttime is
 * zero only while no change is running, which stops overlapping coroutines.
 */
using UnityEngine;
using System.Collections;

public class cameraraPasha : MonoBehaviour {

	public float camerafield;


	public float startCamerafield;
	public Transform target;
	public float baseAOutline;
	public float distMult;
	public float baseA;
	static public float distance;
	public Material outline;
	public Material HeroMaterial;
	static public int NyanNum;
	public float rotationDamping = 3f;
	static public float followSpeed;
	static public float colorb;
	public float pausetime=-30;
	public float ttime = 0;
	public int thing =1;
	public int thisfuckingheightvarchangeit;
	public float zoffset;
	public float xoffset;
	public float rotY;
	public float rotX;
	
	public float off;
	public float OffsetB;
	public float OffsetC;
	public float TransitionStep = 0.02f;
	static public float rrotY;
	static public float rrotX;
	public float RotationYInput;
	public float RotationXInput;
	public float RotationFactor;
	static public float rfollowSpeed;
	
	
	public float Xcheck;
	public float TransitionScale;
	public float DampingFactor;
	public bool albonusStable;
	public float albonusZnumber;
	
	
	public float CurFov;
	public float CurAlco;
	public float ReferenceFov;
	public float atarashii;
	
	public void Start () {
		
		NyanNum = 1;
		TransitionScale=1f;
		ttime = 0;
	}
	
	public void Re ()
	{
		ttime = 0;
		Debug.Log("lol");
	}
	
	
	public void  FixedUpdate () {
		
		
		// Only x and z are measured, so height never affects either fade.
		distance = Vector2.Distance(new Vector2(target.position.x, target.position.z), new Vector2(transform.position.x, transform.position.z));
		Color color = outline.GetColor("_OutlineColor");
		color.a = baseAOutline - distance*distMult;
		outline.SetColor("_OutlineColor", color);
		
		
		colorb = baseA + distance*0.75f;
		
		
		var heroColor = HeroMaterial.color;
		heroColor.a = colorb;
		HeroMaterial.color = heroColor;
		
		// With baseA 0.2 and distance 2, colorb is 1.7, so the hero alpha is clamped to 0.99.
		if (HeroMaterial.color.a > 0.99f)
		{
			
			heroColor = HeroMaterial.color;
			heroColor.a = 0.99f;
			HeroMaterial.color = heroColor;
		}
		
		float wantedHeight = target.position.y + thisfuckingheightvarchangeit;
		
		var position = transform.position;
		// Each step closes 5% of the remaining x and z gap, while y jumps straight to the target
		// height plus the offset.
		position.x = Mathf.Lerp(transform.position.x, target.position.x, 0.05f);
		transform.position = position;
		
		position = transform.position;
		position.z = Mathf.Lerp(transform.position.z, target.position.z, 0.05f);
		transform.position = position;
		
		position = transform.position;
		position.y = wantedHeight;
		transform.position = position;
		
		
		if (shroom.albonus)
		{
			atarashii = 4;
			playanimmainhero.Alco = 1;
		}
		else
		{
			playanimmainhero.Alco = 0;	
		}

		if (Makina.avBonus)
		atarashii = 3;
		if (Makina.slowingdown)
		atarashii = 1;

		// Later checks overwrite earlier ones, so tslow or timebonus.avBonus (0) outrank
		// slowingdown (1), Makina.avBonus (3) and albonus (4). Level 2 applies only when no flag
		// is set.
		if (Makina.tslow || timebonus.avBonus)
		atarashii = 0;
			
			if (!Makina.tslow && !timebonus.avBonus && !Makina.avBonus && !shroom.albonus && !Makina.slowingdown)
			atarashii = 2;
		
		if (CurFov != atarashii && ttime == 0)
		StartCoroutine(Change());
	}
	
	
	
	public IEnumerator Change(){
		ttime = 0;
		float be = atarashii;
		
		while (ttime < 1) {
			// ttime reaches 1 after about half a second. Each frame eases from the current CurFov
			// rather than the start value, so the approach speeds up.
			ttime += Time.deltaTime * 2;   
			CurFov = Mathf.SmoothStep(CurFov, be, ttime);	
			
			
			
			playanimmainhero.FOVfloat = CurFov;
			yield return null;
		}
		
		ttime = 0;
	}
}
