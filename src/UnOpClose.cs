/*
 * On Action, plays the payment on or off animation of the Options shop button at index type.
 */
using UnityEngine;

public class UnOpClose : MonoBehaviour {
	public Options Options;
	public int type;
	public bool Open;

	public virtual void  Action () {
		if(Open)
			Options.BigShopButtonsAnim[type].Play ("ShopButton-PaymentActive");
		if(!Open)
			Options.BigShopButtonsAnim[type].Play ("ShopButton-PaymentDeActive");
	}
}
