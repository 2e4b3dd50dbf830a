/*
 * Plays whole runs on the StandIn loop and checks how crashes, the game's end and pauses change
 * the game's static state, its saved prefs and its HUD. Run starts a run with RunTests.Run, keeps
 * the hero in the shared field man and advances five seconds. Hit makes a tagged box and sends
 * OnTriggerEnter to the health collider by hand, since the stub physics sends no trigger messages.
 * Each test sets static fields, advances frames with Loop.Frame or Loop.Run and then reads the
 * results. The pause test resets the Options arrays at its end so later tests do not inherit them.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class CrashTests
{
	/// <summary>
	/// Shared by every test in the class and replaced on each Run call, so it is only valid after a
	/// Run in the same test.
	/// </summary>
	static GameObject man;

	// The run after the spawn immunity and the loading countdown are over.
	static GameObject Run(System.Action prefs = null, bool vr = false)
	{
		// Set before the run starts, and the five seconds run below are meant to outlast it;
		// LoadingTests sees it fall under 0.1 about five seconds after the game scene starts.
		GameLoad.decay = 5;
		// For VR the second argument is 2, the control type LoadingTests pairs with Options.VR;
		// otherwise it is 0.
		man = RunTests.Run(prefs, vr ? 2 : 0, vr);
		Loop.Run(5);
		return man;
	}

	static void Hit(string tag)
	{
		// The tag is also in the name, so walls from several Hit calls in one test have different
		// names.
		var wall = Scene.Object("wall " + tag, typeof(BoxCollider));
		wall.tag = tag;
		GameObject.Find("health-collider").SendMessage("OnTriggerEnter", wall.GetComponent<Collider>());
	}

	static void GoToBackground()
	{
		// DontRequireReceiver keeps objects that have no OnApplicationPause from counting as a
		// failed send.
		foreach (var go in Loop.Objects()) go.SendMessage("OnApplicationPause", true, SendMessageOptions.DontRequireReceiver);
	}

	[Fact]
	public void ACrashTakesALifeShakesTheCameraAndTheHeroRevivesAtTheCheckpoint()
	{
		Run();
		// Later the test expects the hero within one unit of this point after the revive, and
		// exactly on it after a protector hit.
		collision.res = new Vector3(3, -20, 4);
		// Set before the crash so that the assertion after it shows the crash clearing it to 0.
		Magnet.durLeft = 50;
		ScoreCall.Self.Change();
		var camera = CameraShake.Self.transform;
		var bone = GameObject.Find("bone0").GetComponent<Rigidbody>();
		// The bone is kinematic until the crash, and the same Hit call turns that off.
		Assert.True(bone.isKinematic);
		Hit("1world");
		Assert.Equal(2, collision.lifes);
		Assert.True(CameraShake.deadly);
		Assert.False(bone.isKinematic);
		Assert.Equal(0, Magnet.durLeft);
		Assert.Equal(1, ScorebabyEX.mscore);
		Assert.False(GameObject.Find("health-collider").GetComponent<Collider>().enabled);
		// One frame is needed before the shake has moved the camera away from restPosition.
		Loop.Frame();
		Assert.True(CameraShake.Self.moved);
		Assert.NotEqual(CameraShake.Self.restPosition, camera.localPosition);
		// Lowered so that the check after the revive shows it restored to 100.
		Makina.brake = 10;
		Loop.Run(3);
		// The three seconds cover the revive, and the check allows up to one unit of drift from
		// res.
		Assert.True(Vector3.Distance(new Vector3(3, -20, 4), man.transform.position) < 1);
		Assert.Equal(100, Makina.brake);
		Assert.False(CameraShake.deadly);
		Assert.False(CameraShake.Self.moved);
		Assert.True(GameObject.Find("health-collider").GetComponent<colcol>().makifire.activeSelf);
		Assert.True(DeadMan.immo);
		// A hit while DeadMan.immo is set takes no life, so lifes stays 2; 2.5 seconds later immo
		// is off.
		Hit("2world");
		Assert.Equal(2, collision.lifes);
		Loop.Run(2.5f);
		Assert.False(DeadMan.immo);

		collision.res = new Vector3(0, -30, 0);
		// A protector hit moves the hero straight to res within the same call and costs no life.
		Hit("protector");
		Assert.Equal(new Vector3(0, -30, 0), man.transform.position);
		Assert.Equal(2, collision.lifes);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void TheLastLifeEndsTheGameSavesTheScoreAndRestarts()
	{
		Run(() =>
		{
			// Slots 1 to 10 hold 1000 down to 100: i = 1 gives 1100 - 100 = 1000, and i = 10 gives
			// 100.
			for (int i = 1; i <= 10; i++) PlayerPrefs.SetInt("Player Score" + i, 1100 - i * 100);
			PlayerPrefs.SetInt("Nfly", 4);
			PlayerPrefs.SetInt("Money", 70);
		});
		// Holds the hero's body still for the rest of the test.
		man.GetComponent<Rigidbody>().isKinematic = true;
		collision.lifes = 1;
		ScorebabyEX.trueScore = 150;
		collision.bonusesnumber = 6;
		// After one frame, score equals the trueScore of 150 set above.
		Loop.Frame();
		int score = ScorebabyEX.score;
		Assert.Equal(150, score);
		Hit("3world");
		Loop.Run(3);
		// 150 beats only slot 10's 100, so it takes that slot and 100 drops out.
		Assert.Equal(new[] { 1000, 900, 800, 700, 600, 500, 400, 300, 200, score }, TopTen());
		Assert.Contains("," + score, PlayerPrefs.GetString("PrevGames"));
		Assert.Equal(70, PlayerPrefs.GetInt("Money"));
		Assert.Equal(6, PlayerPrefs.GetInt("BC"));
		Assert.True(GuiVR.Self.topnums[9].activeSelf);
		Assert.False(GuiVR.Self.topnums[10].activeSelf);
		Loop.Frame();
		Assert.False(Mortis.dead);
		// After another frame the score still appears only once in PrevGames, so the restart does
		// not save it again.
		Assert.Single(PlayerPrefs.GetString("PrevGames").Split(','), game => game == "" + score);
		Assert.Equal(3, collision.lifes);
		// Nfly goes from 4 to 6 over the game's end and restart, and lifes is back to 3.
		Assert.Equal(6, PlayerPrefs.GetInt("Nfly"));
	}

	static int[] TopTen()
	{
		// Pref slot i + 1 lands at index i, so index 9 holds "Player Score10".
		var top = new int[10];
		for (int i = 0; i < 10; i++) top[i] = PlayerPrefs.GetInt("Player Score" + (i + 1));
		return top;
	}

	static void Gaze(string name)
	{
		// The aim is placed at (500, 500, 0) and the button 5 units along world z from it; the
		// stub box is a unit cube, so its near face is 4.5 units away.
		var aim = VRrestart.Self.Aim.transform;
		aim.position = new Vector3(500, 500, 0);
		var button = Scene.Object(name, typeof(BoxCollider));
		button.transform.position = aim.position + new Vector3(0, 0, 5);
		// One second of frames gives the gaze time to act on the button.
		Loop.Run(1);
		// Hidden afterwards so that later raycasts in the same test no longer hit it.
		button.SetActive(false);
	}

	[Fact]
	public void InVRTheEndScreenOpensOnceAndAGazeContinuesOrGoesToTheMenu()
	{
		Run(vr: true);
		collision.lifes = 1;
		ScorebabyEX.trueScore = 12345;
		Hit("1world");
		Loop.Run(3);
		Assert.True(VRrestart.Self.Activity);
		Assert.Equal(0, Time.timeScale);
		Assert.True(GUIexp2.paused);
		// 12345 enters the top ten exactly once.
		Assert.Single(TopTen(), s => s >= 12345);
		Gaze("GameEnd-PLAY-Off");
		Assert.False(VRrestart.Self.Activity);
		// Just after the PLAY gaze the game is still paused with afterlife set; one more second
		// unpauses it and clears afterlife.
		Assert.True(GUIexp2.afterlife);
		Assert.True(GUIexp2.paused);
		Loop.Run(1);
		Assert.False(GUIexp2.paused);
		Assert.Equal(1, Time.timeScale);
		Assert.False(GUIexp2.afterlife);

		// GameEnded is called directly before the gaze at MENU, which then loads MainMenuVR and
		// leaves timeScale at 1.
		VRrestart.Self.GameEnded();
		Gaze("GameEnd-MENU-Off");
		Assert.Equal("MainMenuVR", Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheBackgroundOrThePauseButtonPausesAndTheButtonResumes()
	{
		// Started without Run, so the background signal arrives before loading ends, and the test
		// expects no pause then.
		GameLoad.decay = 5;
		RunTests.Run();
		GoToBackground();
		Assert.False(GUIexp2.paused);
		// A fresh run, so man and the body below come from this second start.
		Run();
		// Once loaded, the pause camera is off until a pause.
		Assert.False(GUIexp2.Self.pausecamera.activeSelf);
		var body = man.GetComponent<Rigidbody>();
		var velocity = body.velocity;
		// The hero falls faster than 10 units per second before the pause.
		Assert.True(velocity.y < -10);
		// Upgrades[3] = 4 appears as the text "4", and Upgrade[3] = 1 appears as the On button.
		Options.Upgrades[3] = 4;
		Options.Upgrade[3] = 1;
		GoToBackground();
		Assert.True(GUIexp2.paused);
		Assert.Equal(0, Time.timeScale);
		// The pause zeroes the velocity, and a second of frames at timeScale 0 leaves it at zero.
		Assert.Equal(Vector3.zero, body.velocity);
		Assert.True(GUIexp2.Self.PauseUpButtonsOn[3].activeSelf);
		Assert.Equal("4", GUIexp2.Self.pauseuptext[3].GetComponent<TextMesh>().text);
		Loop.Run(1);
		Assert.Equal(Vector3.zero, body.velocity);

		var gui = GUIexp2.Self;
		var pauseCamera = gui.pausecamera.GetComponent<Camera>();
		// Tapping On sets Upgrade[3] to 0 and shows Off; tapping Off sets it back to 1.
		Host.Tap(gui.PauseUpButtonsOn[3], pauseCamera);
		Assert.Equal(0, Options.Upgrade[3]);
		Assert.True(gui.PauseUpButtonsOff[3].activeSelf);
		Host.Tap(gui.PauseUpButtonsOff[3], pauseCamera);
		Assert.Equal(1, Options.Upgrade[3]);
		// As tested, B buys nothing with 700 gold against the 750 price, while A spends the 50
		// price for an amount of 5: Money 700 - 50 = 650, and upRocket is 5.
		Options.gold = 700;
		Options.UpgradesPrice = new[] { 50, 750, 2500 };
		Options.UpgradesAmount = new[] { 5, 100, 500 };
		Host.Tap(gui.PauseUpButtonsOff[5], pauseCamera);
		// Tapping Off button 5 stores 5 in UpWait before a buy.
		Assert.Equal(5, gui.UpWait);
		Host.Tap(GameObject.Find("BuyUpgrade-B"), pauseCamera);
		Assert.Equal(0, Options.Upgrades[5]);
		Assert.Equal(700, Options.gold);
		// Close plays UpGrade-Disappear, and tapping button 5 again plays UpGrade-Appear before
		// the buy with A.
		Host.Tap(GameObject.Find("Close"), pauseCamera);
		Assert.True(gui.BonusAnim.GetCurrentAnimatorStateInfo(0).IsName("UpGrade-Disappear"));
		Host.Tap(gui.PauseUpButtonsOff[5], pauseCamera);
		Assert.True(gui.BonusAnim.GetCurrentAnimatorStateInfo(0).IsName("UpGrade-Appear"));
		Host.Tap(GameObject.Find("BuyUpgrade-A"), pauseCamera);
		Assert.Equal(5, Options.Upgrades[5]);
		Assert.Equal(650, PlayerPrefs.GetInt("Money"));
		Assert.Equal(5, PlayerPrefs.GetInt("upRocket"));

		var interfaceCamera = gui.interfacecamera.GetComponent<Camera>();
		// The pause button toggles: resuming restores timeScale 1 and a velocity no more than 1
		// above the one before the pause.
		Host.Tap(gui.pause.gameObject, interfaceCamera);
		Assert.False(GUIexp2.paused);
		Assert.Equal(1, Time.timeScale);
		Assert.True(body.velocity.y < velocity.y + 1);
		Host.Tap(gui.pause.gameObject, interfaceCamera);
		Assert.True(GUIexp2.paused);
		Assert.Equal(0, Time.timeScale);
		// The Options arrays are static, and fresh zeroed arrays keep these values from reaching
		// other tests.
		Options.Upgrades = new int[8];
		Options.Upgrade = new int[8];
	}

	[Fact]
	public void TheHudFollowsEnergyBonusesLivesAndScore()
	{
		Run();
		// With brake at 25, the bar's _Cutoff is expected to be 0.75 to two decimal places.
		Makina.brake = 25;
		Loop.Frame();
		Assert.Equal(0.75f, (float)GuiVR.Self.guiMaterial.properties["_Cutoff"], 2);

		timebonus.durLeft = 100;
		timebonus.avBonus = true;
		// Two frames pass before the bonus icon is shown.
		Loop.Frame();
		Loop.Frame();
		Assert.True(GuiVR.Self.bonuicons[2].activeSelf);
		float full = (float)GuiVR.Self.bMaterial.properties["_Cutoff"];
		Loop.Run(2);
		// Over two seconds of the time bonus, bMaterial's _Cutoff rises by more than 0.1.
		Assert.True((float)GuiVR.Self.bMaterial.properties["_Cutoff"] > full + 0.1f);
		timebonus.durLeft = 0;
		Loop.Run(1);
		Magnet.durLeft = 100;
		Magnet.avBonus = true;
		Loop.Frame();
		Loop.Frame();
		// Once timebonus has run out, the magnet's icon at index 8 is the only active bonus icon.
		Assert.Equal(new[] { GuiVR.Self.bonuicons[8] }, System.Array.FindAll(GuiVR.Self.bonuicons, icon => icon.activeSelf));
		Assert.Empty(Loop.Errors);
		Magnet.durLeft = 0;
		Loop.Run(1);

		var icons = GuiVR.Self.lifearr;
		Assert.False(icons[4].activeSelf);
		collision.lifes = 2;
		Loop.Frame();
		Assert.True(icons[1].activeSelf);
		Assert.False(icons[2].activeSelf);
		// A BLife pickup touched by the hero's collider adds a life, which one frame later shows
		// as icon 2.
		Scene.Add<BLife>(Scene.Object("life")).SendMessage("OnTriggerEnter", man.GetComponent<Collider>());
		Loop.Frame();
		Assert.True(icons[2].activeSelf);

		man.GetComponent<Rigidbody>().isKinematic = true;
		// With the body kinematic, two frames after ScoreCall.Change the HUD shows X2 and a number
		// equal to ScorebabyEX.score.
		ScoreCall.Self.Change();
		Loop.Frame();
		Loop.Frame();
		Assert.Equal("X2", GuiVR.Self.ScoreText.GetComponent<TextMesh>().text);
		Assert.Equal("" + ScorebabyEX.score, GuiVR.Self.ScoreNumber.GetComponent<TextMesh>().text);
	}

	[Fact]
	public void OneLifeRunsShowTheirSingleIcon()
	{
		// bH is set to 1 in prefs before the run; with lie at 0, lifearr[4] and unlife5 show after
		// one frame.
		Run(() => PlayerPrefs.SetInt("bH", 1));
		collision.Self.lie = 0;
		Loop.Frame();
		Assert.True(GuiVR.Self.lifearr[4].activeSelf);
		Assert.True(GuiVR.Self.unlife5.activeSelf);
	}
}
