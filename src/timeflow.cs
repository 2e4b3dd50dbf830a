using UnityEngine;

[System.Serializable]
public class timeflow : MonoBehaviour {
	
	public static float tempspeed = 1;
	
	public static float animationspeed = 1;
	public static float timeflowspeed = 1;
			
	/// <summary>
	/// Static, so every timeflow instance shares one list. Entries arrive only through AddAnim and
	/// stay after their object is destroyed, so updateSpeed passes over those.
	/// </summary>
	public static UnityScript.Lang.Array animators = new UnityScript.Lang.Array();

	public void Start () {
		
		animationspeed = 1;
		tempspeed = 1;
		
	}
	
	public void SetSpeed (float speed) {
		if (speed != animationspeed) {
			animationspeed = speed;
			updateSpeed();
		}
	}
	
	
	public static void updateSpeed () {
		for (int a = 0; a < animators.Count; a++) {
			GameObject animated;
			object item = animators[a];
			// Entries are untyped, so each is coerced to GameObject before use.
			if (!(item is GameObject)) item = Boo.Lang.Runtime.RuntimeServices.Coerce( item, typeof(GameObject) );
			animated = (GameObject)item;
			if (animated != null) animated.BroadcastMessage("UpdateSpeed",animationspeed,SendMessageOptions.DontRequireReceiver);	
		}
	}
	
	public static void AddAnim (GameObject animated) {
		animators.Add(animated);
	}

	/// <summary>
	/// Speed is changed by setting tempspeed. SetSpeed broadcasts only when the value differs, not
	/// every frame.
	/// </summary>
	public void Update () {
		SetSpeed(tempspeed);
	}
}
