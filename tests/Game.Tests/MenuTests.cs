/*
 * Drives the main menu scene through taps, gazes, drags and saved prefs, and checks the values,
 * texts and animations it shows and the prefs it writes. Each test first clears prefs and then
 * opens the menu through Open, so the Options statics and PlayerPrefs start from the first-run
 * state. Options.gold, Upgrades and the other statics are shared between tests, and the
 * assembly-wide attribute turns off parallel runs so tests never see each other's values mid-test.
 * The last test covers the separate Options2 settings screen.
 */
using System;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	/// <summary>
	/// Builds the menu and runs one frame so that everything set up on the first frame is done
	/// before a test reads it.
	/// </summary>
	static Options Open(bool vr = false)
	{
		var options = Scenes.Menu(vr);
		Loop.Frame();
		return options;
	}

	[Fact]
	public void OpeningTheMenuOnAFirstRunSetsTheFirstRunValues()
	{
		Loop.ClearPrefs();
		var options = Open();
		Assert.Empty(Loop.Errors);
		// A first run starts with 5000 gold, seeds the first top score with 10000, and sets both
		// volumes to half and both sensitivities to 2.
		Assert.Equal(5000, Options.gold);
		Assert.Equal(10000, PlayerPrefs.GetInt("Player Score1"));
		Assert.Equal(0.5f, options.M);
		Assert.Equal(0.5f, options.S);
		Assert.Equal(2f, options.SensG);
		Assert.Equal(2f, options.SensT);
		Assert.All(options.badgestatus, status => Assert.Equal(-1, status));
		Assert.Equal("10000", options.toptextes[0].GetComponent<TextMesh>().text);
		Assert.False(Options.MenuVR);
		int hour = DateTime.Now.Hour;
		// The room lightmap depends on the clock: hours 20 through 6 pick index 0 and the other
		// hours pick 1, worked out here the same way.
		Assert.Equal(hour >= 20 || hour <= 6 ? 0 : 1, GameObject.Find("room").GetComponent<Renderer>().lightmapIndex);
		Assert.True(GameObject.Find("music").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void OpeningTheMenuWithSavedValuesLoadsThem()
	{
		Loop.ClearPrefs();
		PlayerPrefs.SetInt("Money", 1234);
		PlayerPrefs.SetInt("upMagnet", 7);
		PlayerPrefs.SetFloat("SensG", 1);
		// The saved values here are read back as they stand; the price and amount tables are the
		// same fixed tiers whatever was saved.
		PlayerPrefs.SetInt("FB", -1);
		PlayerPrefs.SetInt("Player Score1", 300);
		var options = Open(vr: true);
		Assert.Equal(1234, Options.gold);
		Assert.Equal(7, Options.Upgrades[0]);
		Assert.Equal(1f, options.SensG);
		Assert.Equal(new[] { 50, 750, 2500 }, Options.UpgradesPrice);
		Assert.Equal(new[] { 5, 100, 500 }, Options.UpgradesAmount);
		Assert.True(Options.MenuVR);
		Assert.Equal("1234", options.txtmoney[0].GetComponent<TextMesh>().text);
	}

	[Fact]
	public void ATapOrAGazeOnTheOptionsButtonMovesTheCameraToTheSettings()
	{
		Loop.ClearPrefs();
		Open();
		var cam = Camera.main.transform;
		float before = cam.position.x;
		Host.Click("MB-Options-Off");
		Assert.True(Options.sett);
		Loop.Run(1);
		// One second after the tap, the camera has moved at least one unit to the right and stops
		// no further than 2.92.
		Assert.InRange(cam.position.x, before + 1, 2.92f);

		Scenes.Menu(vr: true);
		var stations = Camera.main.GetComponent<camera1>();
		// The settings station is read from its marker object on the next frame, so moving the
		// marker changes CameraPosOpt.
		stations.CameraPosOptObj.position = new Vector3(1, 2, 3);
		Loop.Frame();
		Assert.Equal(new Vector3(1, 2, 3), stations.CameraPosOpt);
		Options.sett = false;
		// A 0.9 gaze leaves sett false, and the 0.3 gaze that follows sets it.
		Host.Gaze("MB-Options-Off", 0.9f);
		Assert.False(Options.sett);
		Host.Gaze("MB-Options-Off", 0.3f);
		Assert.True(Options.sett);
	}

	[Fact]
	public void ABadgeIsBoughtEquippedAndTakenOff()
	{
		Loop.ClearPrefs();
		var options = Open();
		// With the price set to 300, buying takes 5000 - 300 = 4700 gold.
		options.price[4] = 300;
		Host.Click(options.badges[4]);
		Assert.Equal(4, Options.badge);
		Host.Click("Buy-Button");
		Assert.Equal(0, options.badgestatus[4]);
		Assert.Equal(4700, Options.gold);
		Host.Click("Equip-Button");
		Assert.Equal(1, options.badgestatus[4]);
		// Equipping badge 4 takes one of the three slots; taking it off gives the slot back.
		Assert.Equal(2, options.spaceleft);
		Assert.True(options.bageinuse[4].activeSelf);
		options.Save();
		// Save writes each equipped badge as its own flag (badge 4 is bH) and also writes the
		// equipped indices as a comma-joined string.
		Assert.Equal(1, PlayerPrefs.GetInt("bH"));
		Assert.Equal("4", PlayerPrefs.GetString("Badges"));
		Host.Click("TakeOff");
		Assert.Equal(0, options.badgestatus[4]);
		Assert.Equal(3, options.spaceleft);
	}

	[Fact]
	public void BuyingTakesNoSlotAndEquippingWithTooFewSlotsOnlyPlaysTheNoPlaceAnimation()
	{
		Loop.ClearPrefs();
		var options = Open();
		// Badges 0 and 1 are marked equipped and badge 4 is given one space, and Using then works
		// out the free slots again from these values.
		options.badgestatus[0] = 1;
		options.badgestatus[1] = 1;
		options.spaces[4] = 1;
		options.Using();
		Host.Click(options.badges[4]);
		Host.Click("Buy-Button");
		Assert.Equal(0, options.badgestatus[4]);
		// Buying alone never plays the no-place animation; only the refused equip does, and
		// spaceleft stays at 1.
		Assert.False(options.nospaceanim.GetCurrentAnimatorStateInfo(0).IsName("No-Place-anim"));
		Host.Click("Equip-Button");
		Assert.Equal(0, options.badgestatus[4]);
		Assert.Equal(1, options.spaceleft);
		Assert.True(options.nospaceanim.GetCurrentAnimatorStateInfo(0).IsName("No-Place-anim"));
	}

	/// <summary>
	/// Turns an existing upgrade button into a clickable one: the name is what Host.Click looks up,
	/// the collider lets it be hit, and the public field named type is set through reflection
	/// because T varies.
	/// </summary>
	static GameObject UpgradeButton<T>(Options options, GameObject button, string name, int type) where T : MonoBehaviour
	{
		button.name = name;
		button.AddComponent<BoxCollider>();
		var script = Scene.Add<T>(button);
		script.GetType().GetField("type").SetValue(script, type);
		return button;
	}

	[Fact]
	public void UpgradesOpenThePopUpAreBoughtAndSwitched()
	{
		Loop.ClearPrefs();
		var options = Open();
		var off = UpgradeButton<UpOff>(options, options.UpButtonsOff[2], "Upgrade-Off", 2);
		var on = UpgradeButton<UpOn>(options, options.UpButtonsOn[2], "Upgrade-On", 2);
		Host.Click(off);
		Assert.True(options.BonusAnim.GetCurrentAnimatorStateInfo(0).IsName("UpGrade-Appear"));
		// UpWait remembers which upgrade the pop-up is for, so that BuyUpgrade-B buys upgrade 2.
		Assert.Equal(2, options.UpWait);

		Options.gold = 750;
		Host.Click("BuyUpgrade-B");
		// Tier B costs 750 and brings 100 charges; gold of exactly 750 buys nothing, while 1000
		// leaves 1000 - 750 = 250.
		Assert.Equal(750, Options.gold);
		Assert.Equal(0, Options.Upgrades[2]);

		Options.gold = 1000;
		Host.Click("BuyUpgrade-B");
		Assert.Equal(250, Options.gold);
		Assert.Equal(100, Options.Upgrades[2]);
		Assert.Equal(1, Options.Upgrade[2]);
		Assert.Equal(100, PlayerPrefs.GetInt("upTime"));
		Assert.Equal(1, PlayerPrefs.GetInt("bupTime"));
		Assert.Equal(250, PlayerPrefs.GetInt("Money"));

		// The On button switches the bought upgrade off and shows the Off button, and the Off
		// button switches it back on without another purchase.
		Host.Click(on);
		Assert.Equal(0, Options.Upgrade[2]);
		Assert.True(off.activeSelf);
		Host.Click(off);
		Assert.Equal(1, Options.Upgrade[2]);

		var shop = Scene.Add<BigShopBuy>(Host.Button("ShopButton"));
		shop.type = 5;
		shop.price = 2;
		Options.gold = 3000;
		Host.Click(shop.gameObject);
		// A price of 2 picks the third tier: 2500 gold for 500 charges, so 3000 leaves 500.
		Assert.Equal(500, Options.Upgrades[5]);
		Assert.Equal(500, Options.gold);
		Assert.True(options.BigShopButtonsAnim[5].GetCurrentAnimatorStateInfo(0).IsName("ShopButton-C-None"));
		// A tap on a big shop button buys once (the scene tags them so Options' picking skips them).
		var tierA = Scene.Add<BigShopBuy>(Host.Button("BuyButton-A"));
		tierA.tag = "1488";
		tierA.type = 1;
		Options.gold = 1000;
		Host.Click(tierA.gameObject);
		// Tier A costs 50 for 5 charges: 1000 - 50 = 950.
		Assert.Equal(950, Options.gold);
		Assert.Equal(5, Options.Upgrades[1]);

		var payment = Scene.Add<UnOpClose>(Host.Button("BuyM-Add"));
		payment.type = 5;
		payment.Open = true;
		Host.Click(payment.gameObject);
		Assert.True(options.BigShopButtonsAnim[5].GetCurrentAnimatorStateInfo(0).IsName("ShopButton-PaymentActive"));
	}

	[Fact]
	public void StatisticsShowTheTopTenAndAPlacesBadges()
	{
		Loop.ClearPrefs();
		PlayerPrefs.SetInt("FB", -1);
		// Scores 100 to 1000 are saved in rising order; the top list shows them sorted from
		// highest to lowest.
		for (int i = 1; i <= 10; i++) PlayerPrefs.SetInt("Player Score" + i, i * 100);
		var options = Open();
		for (int i = 0; i < 10; i++) Assert.Equal("" + (1000 - i * 100), options.toptextes[i].GetComponent<TextMesh>().text);
		Host.Click("TXT-Top-3");
		Assert.Equal("3", options.txttopplace.GetComponent<TextMesh>().text);
		// Place 3 in that list is 800; with no badges saved for the place, Textes[23] is shown.
		Assert.Equal("800", options.txttopscore.GetComponent<TextMesh>().text);
		Assert.True(options.Textes[23].activeSelf);

		// UB holds badge entries per place. The entries at positions 6 to 8 are 2, 15 and 9, and
		// place 3 then shows badge marks 2 and 9 and hides Textes[23].
		PlayerPrefs.SetString("UB", "15,15,15,15,15,15,2,15,9,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15,15");
		options = Open();
		Host.Click("TXT-Top-3");
		Assert.True(options.badgestat[2].activeSelf);
		Assert.True(options.badgestat[9].activeSelf);
		Assert.False(options.Textes[23].activeSelf);
	}

	[Fact]
	public void DraggingTheDotsAndTheCheckBoxSetTheSettings()
	{
		Loop.ClearPrefs();
		var options = Open();
		Host.Click("MB-Options-Off");
		// Six seconds let the camera finish moving to the settings station before the dots are
		// placed in front of it.
		Loop.Run(6);
		var cam = Camera.main;
		options.gdot.name = "DotHor";
		options.gdot.AddComponent<BoxCollider>();
		var slider = cam.GetComponent<slider>();
		Vector3 f = cam.transform.forward, r = cam.transform.right;
		slider.minx.transform.position = cam.transform.position + f * 3 - r;
		slider.maxx.transform.position = cam.transform.position + f * 3 + r;
		options.gdot.transform.position = cam.transform.position + f * 3;
		Vector3 from = cam.WorldToScreenPoint(slider.minx.transform.position), too = cam.WorldToScreenPoint(slider.maxx.transform.position);
		Input.Press(cam.WorldToScreenPoint(options.gdot.transform.position));
		Loop.Frame();
		// The drag ends a quarter of the way from minx to maxx on screen, which puts the dot at
		// local x 1.1 - 2.15 * 0.25 = 0.5625.
		Input.mousePosition = new Vector3(from.x + (too.x - from.x) * 0.25f, too.y, 0);
		Loop.Frame();
		Input.Release();
		Loop.Frame();
		float x = options.gdot.transform.localPosition.x;
		Assert.Equal(1.1f - 2.15f * 0.25f, x, 2);
		// Sensitivity is (1.1 - 0.5625) * 2 = 1.075, and the bar is 1.075 * 15.8 ≈ 16.985 wide.
		Assert.Equal((1.1f - x) * 2, options.SensG, 3);
		Assert.Equal(options.SensG * 15.8f, options.sliderseng.transform.localScale.x, 3);

		Host.Click("CheckBox-Off");
		Loop.Frame();
		Assert.Equal(-1, options.GyroT);
		Assert.True(options.inversion.activeSelf);
		Host.Click("StartButton-Touch");
		// The start button saves the settings: the dragged sensitivity, the inverted gyro and the
		// music volume.
		Assert.Equal((1.1f - x) * 2, PlayerPrefs.GetFloat("SensG"), 3);
		Assert.Equal(-1, PlayerPrefs.GetInt("GyroT"));
		Assert.Equal(options.M, PlayerPrefs.GetFloat("Mvol"));
	}

	[Fact]
	public void CreditsLinksAndTheInAppPanelWorkByTapAndGaze()
	{
		Loop.ClearPrefs();
		Open();
		var cam = Camera.main.GetComponent<slider>();
		Host.Click("TXT-WebSite");
		// The website text opens nothing until the credits button has opened its panel.
		Assert.Null(Application.openedURL);
		Host.Click("torlelor-button");
		Host.Click("TXT-WebSite");
		Assert.Equal("https://www.studio.example", Application.openedURL);
		Host.Click("TXT-TapToClose");
		// After closing, one second passes before the credits button is tapped again and its panel
		// and animation appear.
		Loop.Run(1);
		Host.Click("torlelor-button");
		Assert.True(cam.fan);
		Assert.True(cam.fantomanim.GetCurrentAnimatorStateInfo(0).IsName("Caldania-Appear"));
		Host.Click("TXT-TapToClose");
		Host.Click("B-InAppPurchase");
		Assert.True(cam.purchanim.GetCurrentAnimatorStateInfo(0).IsName("InApp-Appear"));
		Host.Click("TXT-Back");
		Assert.True(cam.purchanim.GetCurrentAnimatorStateInfo(0).IsName("InApp-Disappear"));

		Open(vr: true);
		var vr = Camera.main.GetComponent<VRslider>();
		// In VR the same panel opens and closes by gazing 1.1 at each button.
		Host.Gaze("B-InAppPurchase", 1.1f);
		Assert.True(vr.purchanim.GetCurrentAnimatorStateInfo(0).IsName("InApp-Appear"));
		Host.Gaze("TXT-Back", 1.1f);
		Assert.True(vr.purchanim.GetCurrentAnimatorStateInfo(0).IsName("InApp-Disappear"));
	}

	[Fact]
	public void StartButtonsSaveTheControlTypeFadeAndLoadTheLoadingScreen()
	{
		Loop.ClearPrefs();
		var options = Open();
		var fade = Camera.main.GetComponent<slider>().fadeanim;
		Host.Click("StartButton-Gyro");
		Assert.Equal(0, PlayerPrefs.GetInt("Ctype"));
		Assert.False(Options.VR);
		Assert.True(fade.GetCurrentAnimatorStateInfo(0).IsName("Fade-A"));
		// The level only loads once the fade has run for half a second.
		Assert.Null(Application.loadedLevel);
		Loop.Run(0.5f);
		Assert.Equal("Loading", Application.loadedLevel);

		Open();
		Host.Click("StartButton-VR");
		Assert.True(Options.VR);
		// The VR start button saves control type 2 both in the static and in prefs.
		Assert.Equal(2, Options.Ctype);
		Assert.Equal(2, PlayerPrefs.GetInt("Ctype"));
	}

	[Fact]
	public void TheOlderSettingsScreenSavesItsOwnValuesAndLoadsTheGame()
	{
		Loop.ClearPrefs();
		Scene.Begin();
		Scene.Add<Options2>("settings");
		Scene.Load();
		Loop.Frame();
		// The two taps are screen points on the older screen's buttons, the second one measured
		// from the right edge.
		Host.Tap(60, 180);
		Host.Tap(Screen.width - 320, 650);
		Assert.Equal(1, PlayerPrefs.GetInt("Ctype"));
		Assert.Equal(1, PlayerPrefs.GetInt("GyroT"));
		// The gyro's slider was never shown: it keeps the default sensitivity.
		Assert.Equal(1, PlayerPrefs.GetFloat("SensG"));
		Assert.Equal("game", Application.loadedLevel);
	}
}
