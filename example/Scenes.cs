using System;
using StandIn;
using UnityEngine;

// The game's scenes as the host builds them: there are no scene files, so each scene's objects
// and scripts are made here, named as the scripts look them up.
public static class Scenes
{
	// The main menu: Options with the menu camera (camera1, and the tap slider or, in VR, the gaze
	// slider with its cursor), the badge shelf, the room's lightmaps and the menu music.
	public static Options Menu(bool vr = false)
	{
		Scene.Begin();
		var options = Scene.Add<Options>("Options");
		// Sized as the code reads them: Textes up to 46, colors and backlights up to 15.
		Array.Resize(ref options.Textes, 47);
		Scene.Fill(options);
		options.colors = new Color[16];
		options.backlights = new Vector3[16];
		// The VR or flat menu flag is set before camera1 starts, as the scene file orders them.
		if (vr) Scene.Add<ForVRMenu>("VR menu");
		else Scene.Add<ForNormalMenu>("normal menu");
		var camera = Scene.Object("Main Camera", typeof(Camera));
		camera.tag = "MainCamera";
		Scene.Add<camera1>(camera);
		GameObject credits;
		if (vr)
		{
			credits = Scene.Add<VRslider>(camera).fantom;
			Scene.Object("VR-RayDirection").transform.position = new Vector3(0, 0, 2);
			Scene.Object("VR-CursorColliderA");
			Scene.Add<CursorSize>("VR-Cursor");
		}
		else credits = Scene.Add<slider>(camera).fantom;
		credits.GetComponent<Animator>().Controller("Caldania-OFF", "Caldania-Disappear", "Caldania-OFF");
		for (int i = 0; i < 15; i++)
		{
			options.badges[i].AddComponent<BoxCollider>();
			options.badges[i].transform.position = new Vector3(i * 2, -100, 0);
			Scene.Add<badgesmenu>(options.badges[i]).type = i;
		}
		Scene.Add<lightmapswitcher>("room");
		var music = Scene.Add<musicmenu>("music");
		music.myMusic = new[] { new AudioClip { name = "menu theme", length = 90 } };
		Scene.Load();
		return options;
	}

	// The loading screen: LevelLoader with the loading visual, and the normal or VR cameras.
	public static LevelLoader Loading()
	{
		Scene.Begin();
		var loader = Scene.Add<LevelLoader>("loader");
		loader.visual = Scene.Object("LoadingVisual");
		var visual = Scene.Add<LoadVisual>(loader.visual);
		visual.loadcolors = new Color[27];
		for (int i = 0; i < 27; i++) visual.loadcolors[i] = new Color(i / 26f, 0.5f, 1 - i / 26f);
		Scene.Add<LoadingCameras>("cameras").Ncamera.AddComponent<Camera>();
		Scene.Load();
		return loader;
	}

	// The run: the hero "man" and the shaft, HUD, camera and sound around him.
	public static GameObject Game()
	{
		Scene.Begin();
		var man = Scene.Object("man", typeof(Rigidbody), typeof(BoxCollider));
		man.tag = "Player";
		// Makina alone pushes the hero down; his drag levels the fall off at the world's speed limit.
		man.GetComponent<Rigidbody>().useGravity = false;
		man.GetComponent<Rigidbody>().drag = 0.1f;
		Scene.Add<badger>(man);
		Scene.Add<Makina>(man);
		var steering = Scene.Add<iphone2>(man);
		// The VR head: its gyroscope controller gives the head turn that steers in VR.
		steering.VRobject1.AddComponent<Rigidbody>().isKinematic = true;
		Scene.Add<GyroController>(steering.VRobject1);
		// ScorebabyEX comes before collision, so a restart's "Re" clears the score before Top() reads it.
		Scene.Add<ScorebabyEX>(man).colorsbonus = new Color[16];
		Scene.Add<collision>(man);
		man.AddComponent<SphereCollider>();
		Scene.Add<Magnet>(man);
		// The hero's hit box, his ragdoll of three bones, and the restart of the run.
		var health = Scene.Object("health-collider", typeof(BoxCollider));
		health.transform.parent = man.transform;
		var crash = Scene.Add<colcol>(health);
		var ragdoll = Scene.Object("ragdoll");
		ragdoll.transform.parent = man.transform;
		for (int i = 0; i < 3; i++) Scene.Object("bone" + i, typeof(Rigidbody), typeof(CharacterJoint)).transform.parent = ragdoll.transform;
		var ragdollDeath = Scene.Add<DeadMan>(ragdoll);
		Scene.Add<Mortis>(man);
		var music = Scene.Object("AudioListner", typeof(AudioLowPassFilter));
		man.GetComponent<collision>().mus = crash.mus = music;
		Scene.Object("FX-FIRE");
		var shaft = Scene.Add<DeusExExp>(man);
		shaft.target = man;
		shaft.startingspeed = 4;
		shaft.speedstep = 0.5f;
		// Each pooled segment removes itself once passed.
		foreach (var pool in new[] { shaft.world1, shaft.world2, shaft.world3, shaft.empty, shaft.big, shaft.bigger, shaft.smaller, shaft.ways2, shaft.ways3 })
			foreach (var segment in pool) Scene.Add<decayExExp>(segment);
		Scene.Add<VRrestart>("VR end screen");
		var gui = Scene.Add<GUIexp2>("GUI");
		// The continue's countdown plays in unscaled time, while the run is frozen.
		gui.CountAnimator.updateMode = AnimatorUpdateMode.UnscaledTime;
		gui.CountAnimator.Controller("Off", "Count", "Off");
		// The HUD's pause button is seen by the interface camera. The pause panel starts hidden;
		// its upgrade toggles and pop-up buttons are seen by the pause camera, which casts their taps.
		gui.interfacecamera.AddComponent<Camera>().transform.position = new Vector3(0, 1000, -10);
		gui.pause.position = new Vector3(0, 1000, 0);
		gui.pause.gameObject.AddComponent<BoxCollider>();
		gui.pauseback.GetComponent<Animator>().Controller("Pause-Off");
		gui.pausecamera.AddComponent<Camera>().transform.position = new Vector3(0, 2000, -10);
		Scene.Add<pausecamera>(gui.pausecamera);
		var panel = gui.pausecamera.transform.position + new Vector3(0, 0, 5);
		for (int i = 0; i < 8; i++)
		{
			Scene.Add<UpgradeOn>(gui.PauseUpButtonsOn[i]).type = i;
			Scene.Add<UpgradeOff>(gui.PauseUpButtonsOff[i]).type = i;
			gui.PauseUpButtonsOn[i].name = "Upgrade-On";
			gui.PauseUpButtonsOff[i].name = "Upgrade-Off";
			foreach (var toggle in new[] { gui.PauseUpButtonsOn[i], gui.PauseUpButtonsOff[i] })
			{
				toggle.AddComponent<BoxCollider>();
				toggle.transform.position = panel + new Vector3(i * 1.2f - 4.2f, 1, 0);
			}
		}
		string[] buttons = { "BuyUpgrade-A", "BuyUpgrade-B", "BuyUpgrade-C", "Close" };
		for (int i = 0; i < 4; i++) Scene.Object(buttons[i], typeof(BoxCollider)).transform.position = panel + new Vector3(i * 1.5f - 2.25f, -1, 0);
		// The HUD's icons start hidden; bonuicons is sized 10 as the scene file had it (the magnet shows icon 9).
		var hud = Scene.Add<GuiVR>("GUI VR");
		Array.Resize(ref hud.bonuicons, 10);
		Scene.Fill(hud);
		foreach (var icon in hud.lifearr) icon.SetActive(false);
		foreach (var icon in hud.bonuicons) icon.SetActive(false);
		var camera = Scene.Add<camerara>("Main Camera", typeof(Camera));
		camera.target = man.transform;
		crash.camolo = ragdollDeath.camolo = camera.gameObject;
		ragdollDeath.comcol = crash.comcol;
		ragdollDeath.comstuff = crash.comstuff;
		ragdollDeath.makifire = crash.makifire;
		camera.tag = "MainCamera";
		Scene.Add<Sounds>(camera.gameObject).myMusic = new[] { new AudioClip { name = "run theme", length = 120 } };
		Scene.Add<CameraShake>(camera.gameObject);
		crash.anim = ragdollDeath.anim = Scene.Add<playanimmainhero>("man-animation").gameObject;
		Scene.Add<ScoreCall>("score pop-ups");
		Scene.Add<VolumeM>("volume");
		Scene.Add<timebonus>("time bonus").CameraMain = camera.gameObject;
		Scene.Add<shroom>("bonus timers");
		Scene.Add<NyanLevel>("bonus level");
		// GameLoad's prefab is the loading visual: once loading is over it fades out into the
		// tutorial (inactive until then) or the run.
		var loading = Scene.Add<GameLoad>("loader");
		var visual = Scene.Add<LoadVisual>(loading.prefab);
		Scene.Prefab(loading.prefab);
		visual.anim = visual.GetComponent<Animator>();
		visual.anim.Controller("", "LoadingScreen-FadeOut", "LoadingScreen-Off");
		visual.baranim = visual.bar.GetComponent<Animator>();
		visual.tapanim = visual.tap.GetComponent<Animator>();
		// The bar's and the tap text's controllers start where Order puts them in the loading scene.
		visual.baranim.Controller("LoadBar-idle");
		visual.tapanim.Controller("TapText-off");
		Scene.Add<Tutorial>(loading.tutorobj);
		loading.tutorobj.SetActive(false);
		// The microphone, for the VR calibration and the VR power.
		Scene.Add<MicControl>("microphone");
		Scene.Load();
		return man;
	}
}
