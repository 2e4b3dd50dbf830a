using UnityEngine;

[System.Serializable]
public class BigShopBuy : MonoBehaviour {

	public Options Options;
	public int type;
	public int price;

	/// <summary>
	/// price is a tier index (0, 1, 2) into UpgradesPrice and picks animation A, B or C. It is not
	/// an amount of gold.
	/// </summary>
	public void Action () {
		Options.UpWait = type;
		Options.UpgradesBuy(price);
		// Gold is read after UpgradesBuy. Gold equal to the price cannot buy (UpgradesBuy needs
		// more), so it shows the None animation.
		if( Options.gold > Options.UpgradesPrice[price]){
			switch(price) {
			case 2:
			Options.BigShopButtonsAnim[type].Play("ShopButton-C");
				break;
			case 1:
			Options.BigShopButtonsAnim[type].Play("ShopButton-B");
				break;
			// Any price other than 1 or 2 uses the A animations.
			default:
			Options.BigShopButtonsAnim[type].Play("ShopButton-A");
				break;
			}
		}
		if( Options.gold <= Options.UpgradesPrice[price]){
			switch(price) {
			case 2:
			Options.BigShopButtonsAnim[type].Play("ShopButton-C-None");
				break;
			case 1:
			Options.BigShopButtonsAnim[type].Play("ShopButton-B-None");
				break;
			default:
			Options.BigShopButtonsAnim[type].Play("ShopButton-A-None");
				break;
			}
		}
	}
}
