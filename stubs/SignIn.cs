// Stand-in for the Play-services sign-in helper that sits beside JSUseExample (the plug-in is not
// in the code, and a sign-in service is not rebuilt). There is no such service on this machine:
// every connect request is answered "PlayerDisconected". It signs nobody in.
using UnityEngine;

public class PlayServicesSignIn : MonoBehaviour
{
	public void ConnectToPlaySertivce()
	{
		SendMessage("PlayerDisconected", SendMessageOptions.DontRequireReceiver);
	}
}
