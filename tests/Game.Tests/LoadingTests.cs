/*
 * Checks the loading screen and first-play tutorials: the hint chosen under a seeded random
 * source, localized texts, the fade out and the three control tutorials. Each test first sets the
 * language, Options and prefs, then builds the menu, loading or game scene through Scenes and
 * drives frames with Loop.Frame or Loop.Run. The Tutorial helper plays the loading screen and then
 * the game scene until the tutorial object turns on, so its tests start from the tutorial's first
 * frame.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class LoadingTests
{
	[Fact]
	public void TheLoadingScreenShowsTheHintAndLoadsTheGame()
	{
		Application.systemLanguage = SystemLanguage.English;
		TextManager.LoadLanguage("English");
		Options.VR = true;
		// A fixed seed makes LoadVisual.hint the same on every run.
		Loop.Seed(3);
		var loader = Scenes.Loading();
		Loop.Frame();
		var visual = loader.visual.GetComponent<LoadVisual>();
		// Hints start at 3, so hint - 3 is the index into bages, loadingname, loadingdis and
		// loadcolors.
		int wait = LoadVisual.hint - 3;
		Assert.InRange(wait, 0, 26);
		Assert.True(visual.bages[wait].activeSelf);
		// "<sep>" in the text tables becomes a line break.
		Assert.Equal(TextManager.GetText(")loadingname" + wait).Replace("<sep>", "\n"), visual.textname.GetComponent<TextMesh>().text);
		Assert.Equal(TextManager.GetText(")loadingdis" + wait).Replace("<sep>", "\n"), visual.textdescription.GetComponent<TextMesh>().text);
		Assert.Equal(visual.loadcolors[wait], visual.textname.GetComponent<Renderer>().material.color);
		Assert.Equal("game", Application.loadedLevel);
		// Loading asks for the game level at low background priority; with Options.VR on,
		// VRcamera1 is active and Ncamera's Camera is disabled.
		Assert.Equal(ThreadPriority.Low, Application.backgroundLoadingPriority);
		var cameras = GameObject.Find("cameras").GetComponent<LoadingCameras>();
		Assert.True(cameras.VRcamera1.activeSelf);
		Assert.False(cameras.Ncamera.GetComponent<Camera>().enabled);

		Scenes.Game();
		Loop.Frame();
		// The prefab clone is found right after the game scene's first frame, while it still
		// shows.
		var shown = GameObject.Find("prefab(Clone)");
		Loop.Run(4.8f);
		// GameLoad.decay crosses 0.1 between 4.8 and 5 seconds.
		Assert.True(GameLoad.decay > 0.1f);
		Loop.Run(0.2f);
		Assert.True(GameLoad.decay < 0.1f);
		Assert.True(shown.activeSelf);
		var ending = shown.GetComponent<LoadVisual>();
		Assert.True(ending.baranim.GetCurrentAnimatorStateInfo(0).IsName("LoadBar-fade"));
		Assert.True(ending.tapanim.GetCurrentAnimatorStateInfo(0).IsName("TapTxt-Begin"));
		// One more second hides the screen and starts the tutorial with timeScale 0.
		Loop.Run(1);
		Assert.False(shown.activeSelf);
		Assert.True(GameLoad.tutorial);
		Assert.True(GameLoad.Self.tutorobj.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void AnEffectHintShowsItsEffect()
	{
		TextManager.LoadLanguage("English");
		var loader = Scenes.Loading();
		Loop.Frame();
		var visual = loader.visual.GetComponent<LoadVisual>();
		// For hint 29 the bages index is 29 - 3 = 26, and the effect object effe[11] is shown too.
		LoadVisual.hint = 29;
		visual.Order();
		Assert.True(visual.effe[11].activeSelf);
		Assert.True(visual.bages[26].activeSelf);
		Assert.Equal("Bonus Level", visual.textname.GetComponent<TextMesh>().text);
	}

	[Fact]
	public void TextsFollowTheSystemLanguage()
	{
		string[] texts = new string[2];
		int n = 0;
		foreach (var language in new[] { SystemLanguage.English, SystemLanguage.Russian })
		{
			// Prefs are cleared on each pass so that only systemLanguage picks the texts.
			Loop.ClearPrefs();
			Application.systemLanguage = language;
			var options = Scenes.Menu();
			Loop.Frame();
			// Option 2's description begins with the slow motion title in each language.
			options.UpgradeCall(2);
			texts[n++] = options.UpgradeDis.GetComponent<TextMesh>().text;
		}
		Assert.StartsWith("Slow motion\n", texts[0]);
		Assert.StartsWith("Замедление\n", texts[1]);
		// Restored for later tests.
		Application.systemLanguage = SystemLanguage.English;
	}

	[Fact]
	public void TxtLocReplacesAKnownKeyAndKeepsAnUnknownOne()
	{
		TextManager.LoadLanguage("English");
		Scene.Begin();
		var known = Scene.Object("known");
		known.GetComponent<TextMesh>().text = ")loadingdis16";
		Scene.Add<TxtLoc>(known);
		var unknown = Scene.Object("unknown");
		unknown.GetComponent<TextMesh>().text = ")no-such-key";
		Scene.Add<TxtLoc>(unknown);
		Scene.Load();
		Loop.Frame();
		// The known key gets its English text, and the unknown one keeps its key, since GetText
		// gives null for it.
		Assert.Equal("Adds one life.", known.GetComponent<TextMesh>().text);
		Assert.Equal(")no-such-key", unknown.GetComponent<TextMesh>().text);
		Assert.Null(TextManager.GetText(")no-such-key"));
	}

	// A first play: the loading screen, then the run's scene until its loading screen ends and
	// the tutorial has had its first frame.
	static Tutorial Tutorial(int controlType)
	{
		Loop.ClearPrefs();
		Options.Ctype = controlType;
		// Control type 2 is the VR one.
		Options.VR = controlType == 2;
		Scenes.Loading();
		Loop.Frame();
		Scenes.Game();
		var tutorial = GameLoad.Self.tutorobj;
		// Allows up to 400 frames for the loading screen to end and the tutorial to switch on; one
		// more frame is its first.
		for (int i = 0; i < 400 && !tutorial.activeSelf; i++) Loop.Frame();
		Loop.Frame();
		return tutorial.GetComponent<Tutorial>();
	}

	[Fact]
	public void TheGyroTutorialClosesOnATapAndStartsTheGame()
	{
		var tutorial = Tutorial(0);
		Loop.Run(1);
		Assert.Equal(0, Time.timeScale);
		Assert.True(tutorial.tmainobjectanim.GetCurrentAnimatorStateInfo(0).IsName("TutorialNew-Gyro"));
		Assert.False(GameLoad.game);
		// A press held for one frame and then released ends the gyro tutorial and starts the game;
		// half a second later its object is off.
		Input.Press(Vector3.zero);
		Loop.Frame();
		Input.Release();
		Assert.False(GameLoad.tutorial);
		Assert.True(GameLoad.game);
		Loop.Run(0.5f);
		Assert.False(tutorial.gameObject.activeSelf);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void TheTouchTutorialClosesAfter300Frames()
	{
		var tutorial = Tutorial(1);
		Assert.True(GameLoad.game);
		// After the helper's frames, 298 more leave the tutorial open, and a further tenth of a
		// second closes it.
		for (int i = 0; i < 298; i++) Loop.Frame();
		Assert.True(tutorial.gameObject.activeSelf);
		Loop.Run(0.1f);
		Assert.False(GameLoad.tutorial);
		Assert.False(tutorial.gameObject.activeSelf);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void TheVRCalibrationShrinksWhileStillAndTakesTheLoudestMicrophoneLevel()
	{
		Microphone.devices = new[] { "mic" };
		Microphone.samples = new float[12];
		Makina.MicLoudnessToUsePower = 0.2f;
		MicControl.loudness = 0;
		var tutorial = Tutorial(2);
		tutorial.calibration.transform.localScale = new Vector3(7, 7, 7);
		// For one second the samples alternate between 0.1 and -0.1 while the gyro reports no
		// rotation.
		for (int i = 0; i < 12; i++) Microphone.samples[i] = i % 2 == 0 ? 0.1f : -0.1f;
		Loop.Run(1);
		// Stillness shrinks the calibration mark below 7, and MicLoudnessToUsePower becomes 0.4.
		Assert.True(tutorial.calibration.transform.localScale.x < 7);
		Assert.Equal(0.4f, Makina.MicLoudnessToUsePower, 3);
		Input.gyro.rotationRate = new Vector3(1, 0, 0);
		// Any rotation puts the mark's scale back to 7.
		Loop.Frame();
		Assert.Equal(7, tutorial.calibration.transform.localScale.x);
		Input.gyro.rotationRate = Vector3.zero;
		Microphone.samples = new float[12];
		// After three silent, still seconds the tutorial ends, and 0.4 is kept as the level.
		Loop.Run(3);
		Assert.False(GameLoad.tutorial);
		Assert.True(GameLoad.game);
		Assert.Equal(0.4f, Makina.MicLoudnessToUsePower, 3);
		// Devices are emptied so later tests see no microphone.
		Microphone.devices = new string[0];
		Assert.Empty(Loop.Errors);
	}
}
