/*
 * Plays one of four randomly chosen mini press states on the object's Animator, on Start and again
 * on each Re call.
 */
using UnityEngine;

[System.Serializable]
public class AnimatingSmallPress : MonoBehaviour {
	public int speedy;
	public Animator anim;
	public void  Start (){
		Re();
	}

	public void  Re (){
		// Looked up only once; later Re calls reuse it.
		if ((anim == null) ){
			anim = (Animator)GetComponent("Animator");
		}

		speedy = Random.Range(0, 4);
		
		if(speedy == 0){
			anim.Play("MiniPress-A");
		} 
		if(speedy == 1){
			anim.Play("MiniPress-B");
		} 
		if(speedy == 2){
			anim.Play("MiniPress-C");
		} 
		if(speedy == 3){
			anim.Play("MiniPress-D");
		} 
	}

	public void  Main (){
	}
}
