/*
 * Starts game runs from saved prefs and checks what the run sets up from them: badge rules,
 * upgrade charges, shaft placement, steering, scoring and energy. Run is the shared start for
 * every run in these tests and in PickupTests. It clears prefs, applies the caller's prefs, seeds
 * the random values, puts back the statics an earlier run may have changed, builds the game scene
 * and runs one frame. Tests that set Options arrays before Run put them back afterwards, because
 * they outlive the test.
 */
using System;
using StandIn;
using UnityEngine;
using Xunit;

public class RunTests
{
	// A new run, as after starting the game: saved prefs, then the game scene's first frame.
	internal static GameObject Run(Action prefs = null, int controlType = 0, bool vr = false, Action<GameObject> scene = null)
	{
		// Prefs are cleared before the caller's prefs are written, so a run sees only what the
		// test sets.
		Loop.ClearPrefs();
		prefs?.Invoke();
		// A fixed seed makes the shaft layout and other random choices the same on every run.
		Loop.Seed(1);
		Options.Ctype = controlType;
		Options.VR = vr;
		PlayerPrefs.SetInt("Ctype", controlType);
		// The statics a run leaves behind, as a new process starts them.
		ScorebabyEX.mscore = 1;
		GUIexp2.paused = GUIexp2.afterlife = false;
		NyanLevel.Nya = false;
		GameLoad.game = true;
		Makina.avBonus = Magnet.avBonus = shroom.avBonus = shroom.fbonus = shroom.albonus = timebonus.avBonus = false;
		timebonus.durLeft = 0;
		colcol.mor = CameraShake.deadly = CameraShake.shaking = Mortis.dead = DeadMan.walking = false;
		collision.bonusesnumber = 0;
		var man = Scenes.Game();
		scene?.Invoke(man);
		// The first frame is where the scene reads prefs, so values are checked after it.
		Loop.Frame();
		return man;
	}

	[Fact]
	public void SavedBadgesBecomeTheRunsRules()
	{
		Run(() =>
		{
			PlayerPrefs.SetInt("bgS", 1);
			PlayerPrefs.SetInt("bBC", 1);
			PlayerPrefs.SetInt("bGC", 1);
			PlayerPrefs.SetInt("bH", 1);
			PlayerPrefs.SetInt("bL", 1);
			PlayerPrefs.SetInt("bgE", 1);
			PlayerPrefs.SetInt("bEC", -1);
		});
		Assert.Equal(1, badger.bshield);
		Assert.True(badger.jestercap);
		// With these badge flags, the run has one shield, the jester cap rather than the mushroom
		// cap, a single life with livehard on, and a maximum and starting energy of 175.
		Assert.False(badger.capcap);
		Assert.True(badger.livehard);
		Assert.False(badger.brea);
		Assert.Equal(0, badger.benergycap50);
		Assert.Equal(1, collision.lifes);
		Assert.Equal(175, Makina.maxenergy);
		Assert.Equal(175, Makina.brake);
		Assert.Empty(Loop.Errors);

		Run(() => PlayerPrefs.SetInt("bL", 1));
		Assert.Equal(4, collision.lifes);
		Assert.True(badger.capcap);
		Assert.True(badger.brea);
		Run();
		// bL alone gives four lives and turns on both capcap and brea; with no badges there are
		// three lives and a maximum energy of 100.
		Assert.Equal(3, collision.lifes);
		Assert.Equal(100, Makina.maxenergy);
		// Each load lists only its own chosen set.
		Run(() => PlayerPrefs.SetString("Badges", "4,7,15"));
		Run(() => PlayerPrefs.SetString("Badges", "4,7,15"));
		// Loading the same list twice still gives 4,7,15 once, so badgepause is rebuilt on each
		// load.
		Assert.Equal("4,7,15", badger.badgepause.Join(","));
	}

	[Fact]
	public void EachSwitchedOnUpgradeSpendsOneChargeAndIsSaved()
	{
		Options.Upgrades = new[] { 2, 0, 5, 0, 0, 0, 0, 0 };
		Options.Upgrade = new[] { 1, 1, 0, 0, 0, 0, 0, 0 };
		Run();
		// A switched-on upgrade with charges spends one (2 becomes 1) and saves both the count and
		// the switch. One switched on with no charges is switched off, and one switched off keeps
		// its 5.
		Assert.Equal(1, Options.Upgrades[0]);
		Assert.Equal(1, PlayerPrefs.GetInt("upMagnet"));
		Assert.Equal(1, PlayerPrefs.GetInt("bupMagnet"));
		Assert.Equal(0, Options.Upgrade[1]);
		Assert.Equal(0, PlayerPrefs.GetInt("bupMult"));
		Assert.Equal(5, PlayerPrefs.GetInt("upTime"));
		Options.Upgrades = new int[8];
		Options.Upgrade = new int[8];
	}

	[Fact]
	public void TheShaftIsPlacedBelowTheFallingHeroAndRemovedBehindIt()
	{
		// Seed 5 gives a fixed layout for this fall.
		Loop.Seed(5);
		var man = Run();
		var shaft = man.GetComponent<DeusExExp>();
		Loop.Run(16);
		// After 16 seconds the hero is below -250 and the furthest placed segment is more than 200
		// below it.
		Assert.True(man.transform.position.y < -250);
		Assert.True(DeusExExp.lastOne - man.transform.position.y < -200);
		int active = 0;
		foreach (var pool in new[] { shaft.world1, shaft.empty, shaft.big, shaft.bigger })
			foreach (var segment in pool)
				if (segment.activeSelf)
				{
					active++;
					// Active segments sit on a 60-unit grid offset by 140, for example at -200 or
					// -260, and all of them are above lastOne.
					Assert.Equal(0, (segment.transform.position.y + 140) % 60, 3);
					Assert.True(segment.transform.position.y > DeusExExp.lastOne);
				}
		Assert.InRange(active, 4, 30);
		Assert.Empty(Loop.Errors);

		var mark = Scene.Object("passed segment");
		mark.transform.position = new Vector3(0, man.transform.position.y + 199, 0);
		Scene.Add<decay>(mark);
		Loop.Frame();
		Assert.True(mark != null);
		man.transform.position += new Vector3(0, -2, 0);
		Loop.Frame();
		// A passed segment 199 above the hero stays; after the hero drops 2 more it is 201 above
		// and is removed.
		Assert.True(mark == null);
	}

	[Fact]
	public void FollowersKeepBelowTheHeroAndTheOlderGeneratorsPlaceTheirPrefabs()
	{
		var man = Run();
		var barrier = Scene.Add<barrierfollow>(Scene.Object("barrier"));
		var plane = Scene.Add<planefollow>(Scene.Object("plane"));
		var chunks = Scene.Add<ChunkSpawner>(Scene.Object("chunks"));
		var spin = Scene.Add<DeusExSpin>(Scene.Object("spin course"));
		var course = Scene.Add<DeusEx>(Scene.Object("course"));
		Loop.Run(3);
		Assert.Equal(man.transform.position.y - 150, barrier.transform.position.y, 3);
		// The barrier stays 150 below the hero and the plane 650 below Makina.MenPos.
		Assert.Equal(Makina.MenPos.y - 650, plane.transform.position.y, 3);
		Assert.True(chunks.lastOne - man.transform.position.y < -150);
		Assert.True(spin.lastOne - man.transform.position.y < -500);
		// Each older generator has placed segments ahead of the hero: more than 150 below for
		// chunks and course, and more than 500 for the spin course.
		Assert.True(course.lastOne - man.transform.position.y < -150);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void ForksAndCheckpointsSteerTheShaft()
	{
		var man = Run();
		var shaft = man.GetComponent<DeusExExp>();
		DeusExExp.wa2l = new Vector3(12, -400, 7);
		var fork = Scene.Add<choice>(Scene.Object("fork"));
		fork.fork = 2;
		DeusExExp.shit = true;
		fork.SendMessage("OnTriggerEnter", man.GetComponent<Collider>());
		Assert.Equal(12, DeusExExp.choX);
		Assert.Equal(7, DeusExExp.choZ);
		// The fork takes x and z from wa2l and sets lastOne one 60-unit segment below it: -400 -
		// 60 = -460.
		Assert.Equal(-460, DeusExExp.lastOne);
		Assert.False(DeusExExp.shit);

		var checkpoint = Scene.Add<respawnpoint>(Scene.Object("checkpoint"));
		checkpoint.transform.position = new Vector3(1, -300, 2);
		checkpoint.SendMessage("Flvl", 3);
		shaft.circle = 2;
		checkpoint.SendMessage("OnTriggerEnter", man.GetComponent<Collider>());
		Assert.Equal(new Vector3(1, -300, 2), collision.res);
		// The checkpoint saves its position as the respawn point and sets the world from Flvl and
		// a speed limit of -5.
		Assert.Equal(3, DeusExExp.baaaby);
		Assert.Equal(-5f, DeusExExp.speedlimitpub);
		Loop.Run(1);
		// With circle at 2, the active world-3 segments are turned 180 degrees about z.
		foreach (var segment in shaft.world3)
			if (segment.activeSelf) Assert.Equal(180, segment.transform.eulerAngles.z, 2);
	}

	[Fact]
	public async System.Threading.Tasks.Task AForkAfterTenPiecesOfItsWorldFindsFreeBranchPieces()
	{
		var man = Run();
		var shaft = man.GetComponent<DeusExExp>();
		// FullGame is turned off and the first ten world-1 pieces are active, which sends the fork
		// down its branch path.
		shaft.FullGame = false;
		for (int i = 0; i < 10; i++) shaft.world1[i].SetActiveRecursively(true);
		var fork = System.Threading.Tasks.Task.Run(() => shaft.Unko(0).MoveNext());
		// The fork runs on another task with a five second limit, so a search that never ends
		// fails the test instead of hanging it.
		Assert.Same(fork, await System.Threading.Tasks.Task.WhenAny(fork, System.Threading.Tasks.Task.Delay(5000)));
		// The branch adds six free pieces to the ten: 16 active.
		Assert.Equal(16, Array.FindAll(shaft.world1, segment => segment.activeSelf).Length);
	}

	[Fact]
	public void GapsAreTurnedByTheirWorld()
	{
		var man = Run();
		var shaft = man.GetComponent<DeusExExp>();
		DeusExExp.baaaby = 3;
		shaft.circle = -1;
		for (int i = 0; i < 40; i++) shaft.Emp();
		// Forty gaps in world 3 reach index 10, and the active gaps among 10 to 14 are turned 180
		// degrees about z.
		Assert.True(shaft.empty[10].activeSelf);
		for (int i = 10; i < 15; i++)
			if (shaft.empty[i].activeSelf) Assert.Equal(180, shaft.empty[i].transform.eulerAngles.z, 2);
	}

	[Fact]
	public void TiltTouchAndHeadTurnSteerTheHero()
	{
		var man = Run(() => { PlayerPrefs.SetFloat("SensG", 2); PlayerPrefs.SetInt("GyroT", 1); });
		var body = man.GetComponent<Rigidbody>();
		Input.gyro.gravity = new Vector3(0.4f, 0, -1);
		Loop.Run(1);
		// With sensitivity 2 and the gyro at 0.4, the sideways speed after one second is about
		// 9.9.
		Assert.Equal(9.9, body.velocity.x, 1);
		Input.gyro.gravity = new Vector3(5, 0, -1);
		Loop.Run(1);
		// A large tilt caps the speed at 42, reduced by one step's damping of 0.1 per unit time.
		Assert.Equal(42 * (1 - 0.1f * Loop.Step), body.velocity.x, 3);
		Input.gyro.gravity = new Vector3(0, 0, -1);

		man = Run(() => PlayerPrefs.SetFloat("SensT", 5), controlType: 1);
		body = man.GetComponent<Rigidbody>();
		Input.touches.Add(new Touch { deltaPosition = new Vector2(10, -20) });
		Loop.Frame();
		Input.touches.Clear();
		Assert.True(body.velocity.x > 0);
		// A touch dragged right and down moves the hero toward +x and -z.
		Assert.True(body.velocity.z < 0);

		man = Run(() => PlayerPrefs.SetFloat("SensVR", 1), controlType: 2, vr: true);
		body = man.GetComponent<Rigidbody>();
		Input.gyro.attitude = Quaternion.Euler(0, 20, 0);
		Loop.Run(1);
		Assert.True(body.velocity.x > 10);
		iphone2.Self.Calib();
		Loop.Run(1);
		// Turning the head 20 degrees steers the hero; Calib takes that turn as the new centre,
		// and the speed falls back to 0.
		Assert.Equal(0, body.velocity.x, 1);
		Input.gyro.attitude = Quaternion.identity;
	}

	[Fact]
	public void TheScoreIsTheDistanceFallenTimesTheMultiplier()
	{
		var man = Run();
		var score = man.GetComponent<ScorebabyEX>();
		man.GetComponent<Makina>().enabled = false;
		man.GetComponent<Rigidbody>().isKinematic = true;
		man.transform.position += new Vector3(0, -10, 0);
		Loop.Frame();
		// Makina is disabled and the body made kinematic so the hero moves only by the set
		// offsets: 10 units at multiplier 1 give 10.
		Assert.Equal(10, ScorebabyEX.score);
		ScoreCall.Self.Change();
		ScoreCall.Self.Change();
		Assert.Equal(3, ScorebabyEX.bonus);
		man.transform.position += new Vector3(0, -10, 0);
		Loop.Frame();
		// Two Change calls raise the multiplier from 1 to 3, so the next 10 units add 30: 10 + 30
		// = 40.
		Assert.Equal(40, ScorebabyEX.score);
		Loop.Run(44);
		Assert.Equal(3, ScorebabyEX.mscore);
		Loop.Run(2);
		// The multiplier holds for 44 seconds and has dropped one step to 2 by 46.
		Assert.Equal(2, ScorebabyEX.mscore);
		Assert.Equal(2, ScorebabyEX.bonus);
		for (int i = 0; i < 11; i++) ScoreCall.Self.Change();
		Loop.Frame();
		Assert.Equal(10, ScorebabyEX.mscore);
		// Eleven more calls stop at 10, and the VR score text shows X10.
		Assert.Equal(10, ScorebabyEX.bonus);
		Assert.Equal("X10", GuiVR.Self.ScoreText.GetComponent<TextMesh>().text);
	}

	[Fact]
	public void TheScoreBarFillsTowardTheBestScore()
	{
		// Saved scores run from 1000 down to 100.
		var man = Run(() => { for (int i = 1; i <= 10; i++) PlayerPrefs.SetInt("Player Score" + i, 1100 - i * 100); });
		man.GetComponent<Rigidbody>().isKinematic = true;
		var bar = Scene.Add<scorebar2>(Scene.Object("score bar"));
		Loop.Frame();
		// top starts at 9, the lowest saved entry. At 450 points it moves to 5, the entry of 500,
		// the next one above the score.
		Assert.Equal(9, scorebar2.top);
		ScorebabyEX.trueScore = 450;
		Loop.Run(2);
		Assert.Equal(5, scorebar2.top);
		// The bar is 198 wide for the best score of 1000: 450 * 198 / 1000 = 89.
		Assert.Equal(450 * 198 / 1000, (int)bar.curpos);
		Assert.True(bar.uobj[6].activeSelf);
		// Resize builds the segments anew and removes the ones it replaces.
		var segment = bar.ptop1off[0];
		bar.Resize();
		Loop.Frame();
		Assert.True(segment == null);
		Assert.NotNull(bar.ptop1off[0]);
		// The older bar clears every shown segment as the score passes an entry, and refills from
		// the top.
		var older = Scene.Add<scorebar>(Scene.Object("older score bar"));
		Loop.Frame();
		ScorebabyEX.trueScore = 650;
		Loop.Run(1);
		// The older bar shows as many segments as its position after the score reaches 650.
		Assert.Equal(older.curpos, older.count);
		Assert.Equal(older.curpos, older.cupixels.length);
	}

	[Fact]
	public void NearMissesPayEveryFifthTouchMore()
	{
		var man = Run();
		var comments = Scene.Add<Commentscollider>(Scene.Object("comments"));
		var wall = Scene.Object("wall");
		wall.tag = "2world";
		for (int i = 0; i < 4; i++) comments.SendMessage("OnTriggerEnter", wall.AddComponent<BoxCollider>());
		Assert.Equal(4, comments.touchnum);
		// Each of the first four near misses pays 100 and counts up; the fifth pays 300 and resets
		// the count to 0.
		Assert.Equal("+100", ScorebabyEX.Self.comScore2.GetComponent<TextMesh>().text);
		comments.SendMessage("OnTriggerEnter", wall.GetComponent<Collider>());
		Assert.Equal("+300", ScorebabyEX.Self.comScore2.GetComponent<TextMesh>().text);
		Assert.Equal(0, comments.touchnum);
	}

	[Fact]
	public void PowersSpendEnergyAndEnergyRegenerates()
	{
		var man = Run();
		var makina = man.GetComponent<Makina>();
		Loop.Run(10);
		float falling = man.GetComponent<Rigidbody>().velocity.y;
		Input.keys.Add("space");
		Loop.Run(1);
		// Holding the power for a second spends 20 energy (100 to 80), halves unbonus, limits the
		// speed to -20 and slows the fall.
		Assert.Equal(80, Makina.brake, 0);
		Assert.Equal(0.5f, makina.unbonus);
		Assert.Equal(-20, makina.speedlimit, 1);
		Assert.True(man.GetComponent<Rigidbody>().velocity.y > falling + 2);
		Input.keys.Clear();
		Loop.Frame();
		Assert.Equal(1, makina.unbonus);

		Run(() => PlayerPrefs.SetInt("bgE", 1));
		Makina.brake = 174.9f;
		Loop.Run(0.1f);
		// The bgE badge regains 0.75 energy per second (0.075 in 0.1 s) and stops at its maximum
		// of 175.
		Assert.Equal(174.9f + 0.075f, Makina.brake, 3);
		Loop.Run(1);
		Assert.Equal(175, Makina.brake);

		man = Run(() => PlayerPrefs.SetInt("bgR", 1));
		Makina.brake = 41;
		Input.keys.Add("space");
		Loop.Frame();
		// With bgR, 41 energy is not enough, so no cooldown starts; at 100 the power spends 40,
		// starts a cooldown of about 2 seconds and throws the hero down faster than 90.
		Assert.Equal(0, Makina.accelcd);
		Makina.brake = 100;
		Loop.Frame();
		Input.keys.Clear();
		Assert.Equal(60, Makina.brake, 0);
		Assert.InRange(Makina.accelcd, 1.9f, 2f);
		Assert.True(man.GetComponent<Rigidbody>().velocity.y < -90);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void InVRALoudMicrophoneFiresThePowerOncePerCooldown()
	{
		Microphone.devices = new[] { "mic" };
		Microphone.samples = new float[12];
		Makina.MicLoudnessToUsePower = 0.2f;
		var man = Run(() => PlayerPrefs.SetInt("bgR", 1), controlType: 2, vr: true);
		// Twelve samples at the 0.2 threshold count as loud enough to fire the power.
		for (int i = 0; i < 12; i++) Microphone.samples[i] = 0.2f;
		Loop.Frame();
		Loop.Frame();
		Assert.Equal(60, Makina.brake, 0);
		Loop.Run(0.9f);
		Assert.Equal(60, Makina.brake, 0);
		Loop.Run(1.5f);
		// The first firing leaves 60; the cooldown blocks another within 0.9 seconds, and by 2.4
		// seconds a second firing leaves 20.
		Assert.Equal(20, Makina.brake, 0);
		// The microphone statics are put back so that later runs see no device.
		Microphone.devices = new string[0];
		Microphone.samples = new float[0];
		// With no microphone the device list offers nothing to pick.
		GameObject.Find("microphone").GetComponent<MicControl>().MicDeviceGUI(0, 0, 100, 30, 30, 0);
	}
}
