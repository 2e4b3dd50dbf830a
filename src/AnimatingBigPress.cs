/*
 * Plays one of four randomly chosen big press states on the object's Animator, once on Start and
 * again on each Re call.
 */
using UnityEngine;

[System.Serializable]
public class AnimatingBigPress : MonoBehaviour {
	public int speedy;
	public Animator anim;
	public void  Start (){
		Re();
	}

	public void  Re (){
		if ((anim == null) ){
			anim = (Animator)GetComponent("Animator");
		}

		// Integer Random.Range excludes 4, so exactly one branch matches.
		speedy = Random.Range(0, 4);
		if(speedy == 0){
			anim.Play("BigPress-A");
		} 
		if(speedy == 1){
			anim.Play("BigPress-B");
		} 
		if(speedy == 2){
			anim.Play("BigPress-C");
		} 
		if(speedy == 3){
			anim.Play("BigPress-D");
		} 
	}

	public void  Main (){
	}
}
