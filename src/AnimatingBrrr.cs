/*
 * Holds an Animator in its idle state until go plays one of four random states, and keeps its
 * playback speed at the shared animation speed times the speed the Animator had at Awake.
 */
using UnityEngine;

[System.Serializable]
public class AnimatingBrrr : MonoBehaviour {
	public int speedy;
	public Animator anim;
	public float startSpeed= 1f;
	public float groupSpeed;
	public void  UpdateSpeed ( float speed  ){
		groupSpeed = timeflow.animationspeed;
		if ((anim != null) ){
			anim.speed = groupSpeed*startSpeed;
		} 
	}

	public void  Awake (){
		anim = (Animator)GetComponent("Animator");
		if ((anim != null) ){
			// Recorded once, so later speed updates scale from the original rate instead of
			// compounding.
			startSpeed = anim.speed;
		} 
		Re();
		
		timeflow.AddAnim(gameObject);
	}

	public void  Re (){
		if ((anim != null) ){
			anim.Play("Brrr-idle");
		} 
		
		UpdateSpeed(timeflow.animationspeed);
	}

	public void  go (){
		speedy = Random.Range(0, 4);
		
		if ((anim != null) ){
			if(speedy == 0){
				anim.Play("Brrr-A");
			} 
			if(speedy == 1){
				anim.Play("Brrr-B");
			} 
			if(speedy == 2){
				anim.Play("Brrr-C");
			} 
			if(speedy == 3){
				anim.Play("Brrr-D");
			} 
		} 
	}

	public void  Main (){
	}
}
