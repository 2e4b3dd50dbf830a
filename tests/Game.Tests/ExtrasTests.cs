/*
 * Checks side features through whole runs on the StandIn loop: the bonus level started by five
 * pickups, sound volume and pitch, the menu music, camera following, the play services buttons and
 * several small components. Tests build scenes with Scene or start a run with RunTests.Run, and
 * they send trigger messages by hand. They advance time with Loop.Frame or Loop.Run, then read
 * statics, prefs, components, Loop.Logged or Loop.Errors. Statics outlive a test, so each test
 * sets the ones it depends on before it starts.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class ExtrasTests
{
	[Fact]
	public void FiveSpecialPickupsStartTheBonusLevelWhichEndsWithItsResult()
	{
		// Both statics outlast earlier tests, so they are zeroed before the run.
		NyanLevel.specialLevelCounter = 0;
		NyanLevel.NyanScore = 0;
		var man = RunTests.Run();
		var level = NyanLevel.Self;
		foreach (var prefab in level.NyanObjects) prefab.gameObject.SetActive(false);
		// Five NyanObject pickups are each touched by the hero's collider; one frame later the
		// bonus level is on, with NyanTime at 50 and the magnet cleared.
		for (int i = 0; i < 5; i++) Scene.Add<NyanObject>(Scene.Object("star" + i)).SendMessage("OnTriggerEnter", man.GetComponent<Collider>());
		Magnet.durLeft = 30;
		Loop.Frame();
		Assert.True(NyanLevel.Nya);
		Assert.Equal(50, level.NyanTime, 0);
		Assert.Equal(0, Magnet.durLeft);
		Assert.True(DeusExExp.shit);
		Loop.Run(2.5f);
		var shaft = man.GetComponent<DeusExExp>();
		// After 2.5 seconds, no world1 segment of the hero's DeusExExp is active.
		Assert.DoesNotContain(shaft.world1, segment => segment.activeSelf);
		int food = 0, cats = 0;
		// The "NyanObjects6" check must come first, because those names also start with
		// "NyanObjects"; they count as cats, and all the others as food.
		foreach (var go in Loop.Objects()) { if (go.name.StartsWith("NyanObjects6")) cats++; else if (go.name.StartsWith("NyanObjects")) food++; }
		Assert.True(food > 0 && cats > 0);

		var meal = Scene.Add<NyanBonus>(Scene.Object("food"));
		meal.initialScore = 2;
		meal.bonusTime = 5;
		// Placed 50 units below the hero and given a frame before the touch.
		meal.transform.position = man.transform.position + new Vector3(0, -50, 0);
		Loop.Frame();
		float time = level.NyanTime;
		meal.SendMessage("OnTriggerEnter", man.GetComponent<Collider>());
		// The touch adds bonusTime, so NyanTime goes from time to time + 5.
		Assert.Equal(time + 5, level.NyanTime, 3);
		Assert.InRange(NyanLevel.NyanScore, 100, 300);
		var cat = Scene.Add<NyanCat>(Scene.Object("cat"));
		cat.transform.position = man.transform.position + new Vector3(0, -50, 0);
		Loop.Frame();
		time = level.NyanTime;
		cat.SendMessage("OnTriggerEnter", man.GetComponent<Collider>());
		// A cat touch cuts the remaining time to 70 percent; for example, 40 becomes 28.
		Assert.Equal(time * 0.7f, level.NyanTime, 3);

		// Leaves almost no time, so four seconds of frames end the bonus level.
		level.NyanTime = 0.01f;
		Loop.Run(4);
		Assert.False(NyanLevel.Nya);
		Assert.Equal("" + NyanLevel.NyanScore, level.NyanResult.GetComponent<TextMesh>().text);
		Assert.False(DeusExExp.shit);
		// At least one world1 segment is back on below the hero, and the music plays myMusic[0].
		Assert.Contains(shaft.world1, segment => segment.activeSelf && segment.transform.position.y < man.transform.position.y);
		Assert.True(Sounds.Self.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(Sounds.Self.myMusic[0], Sounds.Self.GetComponent<AudioSource>().clip);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void SoundsPlayAtTheEffectVolumeAndSlowMotionLowersThePitch()
	{
		// The hero's own sound starts before the volume manager, as a scene may order them.
		VolumeO heroSound = null;
		// heroSound is captured here, in the scene callback, for the pitch check below.
		RunTests.Run(scene: man => heroSound = Scene.Add<VolumeO>(man));
		VolumeM.volume3d = 0.6f;
		Sounds.Self.fbcoins();
		var temp = GameObject.Find("TempAudio").GetComponent<AudioSource>();
		// The one-shot TempAudio takes the 0.6 set in volume3d and is gone after 1.1 seconds.
		Assert.Equal(0.6f, temp.volume);
		Assert.Equal(Sounds.Self.bcoins, temp.clip);
		Loop.Run(1.1f);
		Assert.Null(GameObject.Find("TempAudio"));

		var engine = Scene.Add<VolumeO>(Scene.Object("engine sound"));
		Loop.Frame();
		timebonus.avBonus = true;
		timebonus.durLeft = 100;
		Loop.Run(2);
		// During the time bonus both sources run at about half pitch: the engine, added after the
		// start, and the hero's sound, added before the manager.
		Assert.InRange(engine.GetComponent<AudioSource>().pitch, 0.49f, 0.51f);
		Assert.InRange(heroSound.GetComponent<AudioSource>().pitch, 0.49f, 0.51f);
		timebonus.avBonus = false;
		timebonus.durLeft = 0;
		Loop.Run(2);
		// Two seconds after the bonus ends, the pitch is back above 0.9.
		Assert.True(engine.GetComponent<AudioSource>().pitch > 0.9f);

		var filter = GameObject.Find("AudioListner").GetComponent<AudioLowPassFilter>();
		filter.enabled = true;
		// The low-pass filter stays on while CameraShake.deadly is set and is turned off one frame
		// after it clears.
		CameraShake.deadly = true;
		Loop.Frame();
		Assert.True(filter.enabled);
		CameraShake.deadly = false;
		Loop.Frame();
		Assert.False(filter.enabled);
	}

	[Fact]
	public void TheMenuMusicPicksAnotherClipWhenOneEndsAndFollowsTheVolume()
	{
		// Prefs are cleared so the menu starts from its defaults, with a source volume of 0.5.
		Loop.ClearPrefs();
		Options.sett = false;
		Scenes.Menu();
		Loop.Frame();
		var music = GameObject.Find("music").GetComponent<musicmenu>();
		var source = music.GetComponent<AudioSource>();
		// A one-second clip is the only entry, so the next pick can only be this clip.
		var second = new AudioClip { name = "second", length = 1 };
		music.myMusic = new[] { second };
		Assert.Equal(0.5f, source.volume);
		// Stopping the source makes the next frame start another clip from myMusic.
		source.Stop();
		Loop.Frame();
		Assert.Equal(second, source.clip);
		Assert.True(source.isPlaying);
		music.Options.M = 0.2f;
		Loop.Frame();
		Assert.Equal(0.2f, source.volume, 3);
	}

	[Fact]
	public void CamerasFollowLookAndEase()
	{
		var man = RunTests.Run();
		var camera = camerara.Self;
		man.transform.position = new Vector3(10, man.transform.position.y, -6);
		Loop.Run(2);
		// Two seconds bring the camera's x and z to the hero's 10 and -6, within half a unit.
		Assert.Equal(10, camera.transform.position.x, 0);
		Assert.Equal(-6, camera.transform.position.z, 0);
		// atarashii is 2 during the run and 3 one frame after shroom.avBonus is set.
		Assert.Equal(2, camera.atarashii);
		shroom.avBonus = true;
		Loop.Frame();
		Assert.Equal(3, camera.atarashii);
		shroom.avBonus = false;

		var target = Scene.Object("rer");
		target.transform.position = new Vector3(0, 0, 10);
		var looker = Scene.Add<camlook>(Scene.Object("looker"));
		looker.transform.position = new Vector3(10, 0, 10);
		Loop.Frame();
		// From (10, 0, 10) to the object named "rer" at (0, 0, 10), the direction is (-10, 0, 0),
		// a yaw of -90 degrees, which eulerAngles reports as 270.
		Assert.Equal(270, looker.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void TheConnectButtonIsAnsweredDisconnected()
	{
		Scene.Begin();
		var services = Scene.Object("Play services");
		Scene.Add<JSUseExample>(services);
		Scene.Add<PlayServicesSignIn>(services);
		Scene.Load();
		Loop.Frame();
		// A tap at (100, 100) is answered with the disconnected event's log line and never with
		// the connected one.
		Host.Tap(100, 100);
		Assert.Contains("Player Disconected Event received", Loop.Logged);
		Assert.DoesNotContain("Player Connected Event received", Loop.Logged);
	}

	[Fact]
	public void TheSmallToolsDoWhatTheySay()
	{
		Scene.Begin();
		Scene.Add<neversleep>("never sleep");
		var text = Scene.Add<TextAlphaAnimation>("fading text");
		text.targetAlpha = 0.25f;
		var mouse = Scene.Add<MouseControl>("mouse hero", typeof(Rigidbody));
		mouse.GetComponent<Rigidbody>().useGravity = false;
		var ragdoll = Scene.Object("ragdoll");
		Scene.Object("bone", typeof(Rigidbody)).transform.parent = ragdoll.transform;
		var rig = Scene.Add<rigcontr>(ragdoll);
		var tutorial = Scene.Add<TutorialOld>("old tutorial");
		var scorer = Scene.Add<Scorebaby>("score");
		scorer.transform.position = new Vector3(0, -12.7f, 0);
		var gyro = Scene.Add<GyroController>("gyro", typeof(Rigidbody));
		gyro.fgyroy = 3;
		Scene.Load();
		QualitySettings.vSyncCount = 1;
		Loop.Frame();
		// -1 is Unity's SleepTimeout.NeverSleep; the same frame also changes vSyncCount from 1 to
		// 0.
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.Equal(0, QualitySettings.vSyncCount);
		Assert.Equal(0.25f, text.GetComponent<Renderer>().material.color.a);
		// The score label reads 12 for the object's height of -12.7.
		Assert.Contains("Score: 12", GUI.labels);
		Assert.Contains("fgyroy3", GUI.labels);

		// A Mouse X axis of 1 gives a positive x velocity; the axes are then cleared so later
		// frames see none.
		Input.axes["Mouse X"] = 1;
		Loop.Frame();
		Assert.True(mouse.GetComponent<Rigidbody>().velocity.x > 0);
		Input.axes.Clear();

		var bone = ragdoll.GetComponentInChildren(typeof(Rigidbody)) as Rigidbody;
		Assert.True(bone.isKinematic);
		// killRagdoll turns the bone from kinematic to non-kinematic, with gravity on.
		rig.killRagdoll();
		Assert.False(bone.isKinematic);
		Assert.True(bone.useGravity);

		GameLoad.game = false;
		// Five taps step the old tutorial to Tut-State-6, and the sixth sets GameLoad.game and
		// hides the tutorial.
		for (int i = 0; i < 5; i++) Host.Tap(1, 1);
		Assert.True(tutorial.tmainobjectanim.GetCurrentAnimatorStateInfo(0).IsName("Tut-State-6"));
		Host.Tap(1, 1);
		Assert.True(GameLoad.game);
		Assert.False(tutorial.gameObject.activeSelf);
		// Put back to 1 for the rest of the test.
		Time.timeScale = 1;

		// topsave ranks the current score among the five stored ones, once however often asked.
		var saver = Scene.Add<topsave>("top save");
		// Slots 1 to 5 hold 50, 40, 30, 20 and 10; 35 goes in third and 10 drops out, and calling
		// Top twice still inserts it only once.
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetInt("Player Score" + i, 60 - i * 10);
		ScorebabyEX.score = 35;
		saver.Top();
		saver.Top();
		saver.Save();
		Assert.Equal(new[] { 50, 40, 35, 30, 20 }, System.Array.ConvertAll(new[] { 1, 2, 3, 4, 5 }, i => PlayerPrefs.GetInt("Player Score" + i)));
		ScorebabyEX.score = 0;
	}
}
