/*
 * Exercises the pickups and course objects of a running game: each test starts a run through
 * RunTests.Run, touches a pickup with the hero, and checks the statics it changes (lives, score,
 * energy, bonus flags, time scale) and how long the effect lasts. Take sends the trigger message
 * straight to the pickup several times, to show that a pickup counts only once. Timing is checked
 * by running the loop for set spans and reading the flags just before and after each effect ends.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class PickupTests
{
	/// <summary>
	/// The hero of the current run, set by Run and used by Take and by the tests as the collider
	/// that touches pickups.
	/// </summary>
	static GameObject man;

	static GameObject Run()
	{
		return man = RunTests.Run();
	}

	// A pickup of script T, touched by the hero.
	static T Take<T>(int touches = 1) where T : MonoBehaviour
	{
		// The object is named after the script's type, and the BoxCollider lets it take the
		// trigger message.
		var pickup = Scene.Add<T>(Scene.Object(typeof(T).Name, typeof(BoxCollider)));
		for (int i = 0; i < touches; i++) pickup.SendMessage("OnTriggerEnter", man.GetComponent<Collider>());
		return pickup;
	}

	[Fact]
	public void BonusesPlacesThePlainOrTheUpgradedPickupByTheCaps()
	{
		Run();
		var spot = Scene.Add<Bonuses>(Scene.Object("bonus spot"));
		// Each case sets the badge caps and upgrade switch that decide what Re spawns: the
		// mushroom cap gives the plain mushroom, the mushroom upgrade switched on gives the
		// upgraded one, and the jester cap gives a coin.
		badger.capcap = true;
		badger.bmushroom = 1;
		spot.Re();
		Assert.NotNull(GameObject.Find("shroomed(Clone)"));
		Options.Upgrade[4] = 1;
		spot.Re();
		Assert.NotNull(GameObject.Find("upshroom(Clone)"));
		Options.Upgrade[4] = 0;
		badger.capcap = false;
		badger.jestercap = true;
		spot.Re();
		Assert.NotNull(GameObject.Find("coin(Clone)"));
		// These are statics shared with later tests, so they are put back after the checks.
		badger.jestercap = false;
		badger.bmushroom = 0;
	}

	[Fact]
	public void ALifeAddsALifeAndItsScoreOnce()
	{
		Run();
		collision.lifes = 2;
		float before = ScorebabyEX.trueScore;
		var life = Take<BLife>(touches: 2);
		Assert.Equal(3, collision.lifes);
		// Two touches still add one life and 75 points, and the pickup is gone within 0.2 seconds.
		Assert.Equal(before + 75, ScorebabyEX.trueScore);
		Assert.Equal(1, collision.bonusesnumber);
		Assert.Equal(Sounds.Self.bhealth, GameObject.Find("TempAudio").GetComponent<AudioSource>().clip);
		Loop.Run(0.2f);
		Assert.True(life == null);
	}

	[Fact]
	public void TheMultiplierAndTheRocketSetTheirEffects()
	{
		Run();
		Take<BScore>();
		Assert.Equal(2, ScorebabyEX.mscore);
		// The multiplier pickup raises both mscore and bonus to 2.
		Assert.Equal(2, ScorebabyEX.bonus);
		Take<BSpeedup>();
		Assert.True(Makina.avBonus);
		Loop.Frame();
		// The rocket bumps the time scale to between 0.89 and 0.95 on the next frame;
		// bonusesnumber counts both pickups, as Run reset it to 0.
		Assert.InRange(Time.timeScale, 0.89f, 0.95f);
		Assert.Equal(5, GUIexp2.bonustype);
		Assert.Equal(2, collision.bonusesnumber);
	}

	[Fact]
	public void TheMagnetPullsMagnetPickupsUntilItsTimeRunsOut()
	{
		Run();
		Take<BMagnet>();
		Loop.Frame();
		var coin = Scene.Object("coin", typeof(BoxCollider));
		coin.tag = "Magnet";
		coin.transform.position = man.transform.position + new Vector3(3, 0, 0);
		man.SendMessage("OnTriggerStay", coin.GetComponent<Collider>());
		// One stay moves a coin that was 3 units away to 2.5 units from the hero.
		Assert.Equal(2.5f, Vector3.Distance(coin.transform.position, man.transform.position), 3);
		Loop.Run(20);
		Assert.False(Magnet.avBonus);
		var before = coin.transform.position;
		man.SendMessage("OnTriggerStay", coin.GetComponent<Collider>());
		// After 20 seconds the magnet is off, and the coin no longer moves.
		Assert.Equal(before, coin.transform.position);
	}

	[Fact]
	public void EnergyPickupsFillAQuarterOrAllAndCountOnce()
	{
		Run();
		Makina.brake = 10;
		Take<Benergy>(touches: 3);
		// Energy adds a quarter of the default maximum of 100: 10 + 25 = 35, even after three
		// touches.
		Assert.Equal(35, Makina.brake);
		Assert.Equal(1, collision.bonusesnumber);
		Take<BenergyUp>(touches: 2);
		Assert.Equal(100, Makina.brake);
		Assert.Equal(2, collision.bonusesnumber);
	}

	[Fact]
	public void FogAndMushroomPickupsSetTheirBonusAndShowTheMultipliedPoints()
	{
		Run();
		// One Change raises the multiplier to 2, so the fog shows its 100 points as +200.
		ScoreCall.Self.Change();
		Take<Bfog>(touches: 2);
		Assert.True(shroom.fbonus);
		Assert.Equal(1, collision.bonusesnumber);
		Assert.Equal("+200", ScorebabyEX.Self.comScore2.GetComponent<TextMesh>().text);
		Take<BfogUp>(touches: 2);
		Assert.True(shroom.fbonusUp);
		Assert.Equal(2, collision.bonusesnumber);
		Take<Bshroom>();
		Assert.True(shroom.avBonus);
		// The mushroom sets its own time to 100 and clears the fog time.
		Assert.Equal(100, shroom.durLeft);
		Assert.Equal(0, shroom.fdurLeft);
	}

	[Fact]
	public void MushroomFogAndAlcoholAreTakenOnceAndEndByTime()
	{
		Run();
		Take<Bshroom>(touches: 2);
		Assert.Equal(1, collision.bonusesnumber);
		Loop.Run(9);
		Assert.True(shroom.avBonus);
		Loop.Run(0.2f);
		// The mushroom ends between 9 and 9.2 seconds.
		Assert.False(shroom.avBonus);

		Take<Bshroom>();
		Take<Bfog>(touches: 2);
		Loop.Frame();
		// Taking fog while the mushroom is on ends the mushroom at once.
		Assert.False(shroom.avBonus);
		Assert.Equal(3, collision.bonusesnumber);
		Loop.Run(9.2f);
		Assert.False(shroom.fbonus);

		float before = ScorebabyEX.trueScore;
		Take<BalcoUp>(touches: 2);
		Assert.True(shroom.albonus && shroom.albonusUp);
		// The upgraded alcohol sets both flags, a time of 150 and 100 points, and both flags are
		// off again within 13.7 seconds.
		Assert.Equal(150, shroom.aldurLeft);
		Assert.Equal(before + 100, ScorebabyEX.trueScore);
		Assert.Equal(4, collision.bonusesnumber);
		Assert.Equal(Sounds.Self.balco, GameObject.Find("TempAudio").GetComponent<AudioSource>().clip);
		Loop.Run(13.7f);
		Assert.False(shroom.albonus || shroom.albonusUp);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void AMushroomSpotAddsItsTimeOnce()
	{
		Run();
		shroom.durLeft = 0;
		var spot = Take<SpotShroom>();
		Assert.True(shroom.avBonus);
		// Each spot touch adds 33 to the mushroom time; after Re the same spot can be taken again:
		// 33 + 33 = 66.
		Assert.Equal(33, shroom.durLeft);
		spot.SendMessage("Re");
		spot.SendMessage("OnTriggerEnter", man.GetComponent<Collider>());
		Assert.Equal(66, shroom.durLeft);
	}

	[Fact]
	public void SlowMotionSlowsTimeAndRecoversWithTheSlowOutSound()
	{
		Run();
		Take<Btime>();
		Assert.Equal(1, collision.bonusesnumber);
		Loop.Frame();
		// Slow motion sets the time scale to 0.8 and the upgraded one to 0.7. The effect is over
		// by 12 seconds, and the scale is back to 1 half a second later.
		Assert.Equal(0.8f, Time.timeScale, 3);
		Assert.Equal("+200", ScorebabyEX.Self.comScore2.GetComponent<TextMesh>().text);
		Loop.Run(12);
		Assert.False(timebonus.avBonus);
		Assert.Equal(Sounds.Self.bslowout, GameObject.Find("TempAudio").GetComponent<AudioSource>().clip);
		Loop.Run(0.5f);
		Assert.Equal(1, Time.timeScale, 3);
		Take<BtimeUp>();
		Loop.Frame();
		Assert.Equal(0.7f, Time.timeScale, 3);
	}

	[Fact]
	public void ScoreSpotsAddTheirPointsAndUntakenPickupsExpire()
	{
		Run();
		float before = ScorebabyEX.trueScore;
		var spot = Take<Spot1>();
		Assert.Equal(before + 500, ScorebabyEX.trueScore);
		// A score spot adds 500 and hides itself rather than being destroyed.
		Assert.False(spot.gameObject.activeSelf);
		var life = Scene.Add<BLife>(Scene.Object("life"));
		Loop.Run(39.8f);
		Assert.True(life != null);
		Loop.Run(0.2f);
		// An untouched pickup removes itself between 39.8 and 40 seconds.
		Assert.True(life == null);
	}

	[Fact]
	public void CrystalsAndBoardsShatter()
	{
		Run();
		var parts = Scene.Add<Parts>(Scene.Object("parts"));
		var crystal = Take<Crystals>();
		Assert.False(crystal.gameObject.activeSelf);
		Assert.True(parts.cry1[0].activeSelf);
		// The first crystal shard is moved to where the crystal was, and order[0] counts its use.
		Assert.Equal(crystal.transform.position, parts.cry1[0].transform.position);
		Assert.Equal(1, parts.order[0]);

		var board = Scene.Add<Boards>(Scene.Object("board", typeof(BoxCollider)));
		board.fragments[0].AddComponent<Rigidbody>();
		Loop.Frame();
		// Board fragments are hidden on the first frame; a touch slows time to 0.5, shows them
		// with gravity and turns off the board's collider so it breaks only once.
		Assert.False(board.fragments[0].activeSelf);
		board.SendMessage("OnTriggerEnter", man.GetComponent<Collider>());
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(board.fragments[0].activeSelf);
		Assert.True(board.fragments[0].GetComponent<Rigidbody>().useGravity);
		Assert.False(board.GetComponent<Collider>().enabled);

		var alt = Scene.Object("board alt");
		var fragment = Scene.Object("fragment", typeof(Rigidbody));
		var boardAlt = Scene.Add<BoardsAlt>(alt);
		boardAlt.fragments[0] = fragment;
		Loop.Frame();
		// The other board kind makes its fragments non-kinematic on its first frame.
		Assert.False(fragment.GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void PlatesFallWhenHitAndComeBackOnRe()
	{
		Run();
		var plate = Scene.Add<plate>(Scene.Object("plate", typeof(Rigidbody)));
		plate.GetComponent<Rigidbody>().useGravity = false;
		plate.transform.localPosition = new Vector3(1, -50, 0);
		Loop.Frame();
		plate.SendMessage("OnCollisionEnter", new Collision(man.GetComponent<Collider>()));
		Loop.Run(1);
		// After the hit, one second of fall takes the plate more than 3 units below its start of
		// -50.
		Assert.True(plate.transform.position.y < -53);
		plate.SendMessage("Re");
		// Re puts the plate back at its local start and turns gravity off again.
		Assert.Equal(new Vector3(1, -50, 0), plate.transform.localPosition);
		Assert.False(plate.GetComponent<Rigidbody>().useGravity);
	}

	[Fact]
	public void DrillsFollowTheTimeFlowAtTheirAuthoredSpeed()
	{
		Run();
		Scene.Add<timeflow>(Scene.Object("time flow"));
		var gone = Scene.Add<AnimatingBrrr>(Scene.Object("gone drill")).gameObject;
		Loop.BeginLoading();
		var drill = Scene.Object("drill");
		// The animator speed set while loading is what AnimatingBrrr keeps as startSpeed.
		drill.GetComponent<Animator>().speed = 2;
		var brrr = drill.AddComponent<AnimatingBrrr>();
		Loop.EndLoading();
		Assert.Equal(2, brrr.startSpeed);
		GameObject.Find("time flow").GetComponent<timeflow>().SetSpeed(0.5f);
		// The time flow scales that speed: 2 * 0.5 = 1.
		Assert.Equal(1, drill.GetComponent<Animator>().speed);
		var trigger = Scene.Add<brrrrrrr>(Scene.Object("drill trigger"));
		trigger.drill = drill;
		trigger.SendMessage("OnTriggerEnter", man.GetComponent<Collider>());
		Assert.False(brrr.anim.GetCurrentAnimatorStateInfo(0).IsName("Brrr-idle"));
		// A drill destroyed before it stays in the static list; the speed still reaches this one.
		Object.Destroy(gone);
		Loop.Frame();
		timeflow.tempspeed = 0.25f;
		Loop.Frame();
		// Setting tempspeed to 0.25 gives 2 * 0.25 = 0.5, even though the other drill has been
		// destroyed.
		Assert.Equal(0.5f, drill.GetComponent<Animator>().speed);
		// Resets the shared time flow speed for later tests.
		GameObject.Find("time flow").GetComponent<timeflow>().SetSpeed(1);
	}

	[Fact]
	public void FansSpinTogetherWindPushesAwayAndObstaclesSpinOnMushrooms()
	{
		Run();
		var fan = Scene.Add<Fan>(Scene.Object("fan"));
		fan.minspeed = 1;
		fan.maxspeed = 5;
		foreach (var blade in new[] { fan.broken, fan.half, fan.fine }) Scene.Add<SpinVerFan>(blade.gameObject);
		fan.Re();
		var speeds = new System.Collections.Generic.HashSet<float>();
		foreach (var go in Loop.Objects())
			if (go.name.EndsWith("(Clone)") && go.GetComponent<SpinVerFan>() != null) speeds.Add(go.GetComponent<SpinVerFan>().gol);
		// Every blade clone Re makes spins at the fan's one chosen speed, so the set holds a
		// single value.
		Assert.Equal(new[] { (float)fan.speed }, speeds);

		var wind = Scene.Add<SpinVerWind>(Scene.Object("wind"));
		wind.transform.position = man.transform.position + new Vector3(5, 0, 0);
		wind.SendMessage("Re");
		var body = man.GetComponent<Rigidbody>();
		body.velocity = Vector3.zero;
		wind.SendMessage("OnTriggerStay", man.GetComponent<Collider>());
		// Wind five units to the hero's right pushes the hero to the left.
		Assert.True(body.velocity.x < 0);

		var obstacle = Scene.Add<decayEx>(Scene.Object("obstacle"));
		obstacle.transform.position = man.transform.position + new Vector3(0, -100, 0);
		Loop.Frame();
		obstacle.dir = 3;
		float yaw = obstacle.transform.eulerAngles.y;
		Loop.Run(0.5f);
		// The obstacle does not turn until a mushroom is on.
		Assert.Equal(yaw, obstacle.transform.eulerAngles.y, 2);
		Take<Bshroom>();
		Loop.Run(0.5f);
		Assert.NotEqual(yaw, obstacle.transform.eulerAngles.y, 2);
		// A pooled segment turning forward slowly passes 0 degrees and turns on.
		var segment = Scene.Add<decayExExp>(Scene.Object("segment"));
		segment.dir = 1;
		segment.transform.eulerAngles = new Vector3(0, 358, 0);
		Loop.Run(0.5f);
		// A yaw of 358 goes past 360 and ends between 5 and 20 degrees.
		Assert.InRange(segment.transform.eulerAngles.y, 5f, 20f);
	}
}
