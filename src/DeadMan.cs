/*
 * Restores the player after a death: once the static walking flag is true, FixedUpdate counts
 * decaytime down and, below 0.1, runs the game-over calls if collision.lifes is under 1, then
 * respawns the target, re-enables its controls, camera and effects, makes the ragdoll kinematic
 * again through Reborn and opens a 2.4-second immortality window. killRagdoll and deadvelo turn
 * the bones loose and give them crash velocity. The static fields are shared with other classes.
 */
using UnityEngine;
 
[System.Serializable]
public class DeadMan : MonoBehaviour { 
    [System.NonSerialized]
	public static float decaytime;
	public GameObject target; 
	public GameObject other;
	public GameObject camolo; 
	public Death Death;
	public GameObject anim; 
	public bool wal;
	public float decay;
	public GameObject comcol; 
	public GameObject comstuff; 
	public GameObject reviveobj;
    [System.NonSerialized]
	public static Animator reviveanim;
	public GameObject makifire; 
    [System.NonSerialized]
	public static bool immo; 
	public float immotime;
	public SmothAnimMainHero SmothAnimMainHero;
 
    [System.NonSerialized]
	public static bool walking;

      public Component[] jointRig;
      public Component[] boneRig;

	/// <summary>
	/// Puts every bone back under animation control (kinematic, no gravity, mass 5) and resets
	/// timeScale to 1.
	/// </summary>
	public virtual void  Reborn (){
  		Time.timeScale = 1.0f;
        foreach (Rigidbody bonerig in boneRig){
            bonerig.mass = 5.0f; 
			bonerig.isKinematic = true;
			bonerig.useGravity = false; 
			bonerig.interpolation = RigidbodyInterpolation.Extrapolate; 
		} 
	}	

	public virtual void  Start () { 
		decaytime = 0;
		reviveanim = reviveobj.GetComponent("Animator") as Animator;
        // Collects the bone bodies once; Reborn, killRagdoll and deadvelo all iterate this array,
        // so they need Start to have run first.
        boneRig = gameObject.GetComponentsInChildren(typeof(Rigidbody));
        jointRig = gameObject.GetComponentsInChildren(typeof(CharacterJoint));
        foreach (Rigidbody bonerig in boneRig){	
			Reborn();   
		    bonerig.collisionDetectionMode = CollisionDetectionMode.Discrete;
		}
		immo = true;
		immotime = 2.4f;
	}

	/// <summary>
	/// Each bone takes colcol.crashVelocity, then the first three bodies in hierarchy order are
	/// stopped again.
	/// </summary>
	public virtual void  deadvelo (){
	    foreach (Rigidbody bonerig in boneRig){
		    bonerig.velocity = colcol.crashVelocity; 
		} 
		((Rigidbody)boneRig[0].GetComponent(typeof(Rigidbody))).velocity = Vector3.zero;
		((Rigidbody)boneRig[1].GetComponent(typeof(Rigidbody))).velocity = Vector3.zero;
		((Rigidbody)boneRig[2].GetComponent(typeof(Rigidbody))).velocity = Vector3.zero;
	}

	public virtual void  FixedUpdate (){
	    wal = walking;
		decay = decaytime;
		if(walking == true){ 
		   	
			decaytime = decaytime - Time.deltaTime;
			if(decaytime < 0.1f){ 
			 
				// With no lives left the game-over calls run first, but the respawn steps below
				// still follow in the same step.
				if(collision.lifes <1){
				Mortis.dead = true;
				((collision)target.GetComponent(typeof(collision))).Death();
				collision.res.x = 0; 
				collision.res.y = 0; 
				collision.res.z = 0; 
					if(Options.VR){
						 VRrestart.Self.GameEnded();
					}
			    }	
			
				((collision)target.GetComponent(typeof(collision))).Resp(); 
				((Makina)target.GetComponent(typeof(Makina))).enabled = true; 
				((iphone2)target.GetComponent(typeof(iphone2))).enabled = true; 
				comcol.SetActive(true);
				((playanimmainhero)anim.GetComponent(typeof(playanimmainhero))).enabled=true;
				((playanimmainhero)anim.GetComponent(typeof(playanimmainhero))).Act();
				CameraShake.deadly = false;
				colcol.mor = false;
				Makina.accelcd =0;
				((camerara)camolo.GetComponent(typeof(camerara))).enabled=true;
				CameraShake.shaking =false;
				makifire.SetActive(true);
			
				
				comstuff.SetActive(true);

				Makina.brake = Makina.maxenergy;
				((Rigidbody)target.GetComponent(typeof(Rigidbody))).velocity = Vector3.zero;
				((Collider)other.GetComponent(typeof(Collider))).enabled = true;
				// Clearing walking ends the countdown, so this block runs once per revive.
				walking = false;
							Reborn();
			immotime = 2.4f;
				immo= true;
			reviveanim.Play("MainCharacter-immortality");
				
				}}
				
	 // Example: at a 0.02 s physics step, 2.4 s of immortality lasts about 115 steps before
	 // immotime drops under 0.11 and immo clears.
	 if (immo== true){
	 	if (immotime >0.1f){
			 immotime -= Time.deltaTime;
		} 
		if (immotime <0.11f){ 
		immo = false;
		}
		}
				}  

    public virtual void  killRagdoll (){
        foreach (Rigidbody bonerig in boneRig){
            bonerig.useGravity = true; 
            bonerig.isKinematic = false; 
        }
    }

	public virtual void  Main () {
		target = GameObject.Find("man");
		other = GameObject.Find("health-collider");
	}
 
}
