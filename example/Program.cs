using System;
using StandIn;
using UnityEngine;

// The start: plays the host's part. It builds the main menu and the run with the scene stand-in,
// runs their frames through the player loop and prints what the game's own scripts computed.
public static class Program
{
	public static int Main()
	{
		Loop.Seed(1);
		var options = Scenes.Menu();
		Loop.Run(1);
		Console.WriteLine("Menu: gold " + Options.gold + ", upgrades " + string.Join(",", Options.Upgrades)
			+ ", best score " + options.toptextes[0].GetComponent<TextMesh>().text);

		// The start button for touch control fades the menu out and asks for the loading screen,
		// which asks for the run.
		Host.Click("StartButton-Touch");
		Loop.Run(0.5f);
		Console.WriteLine("Start button: loads " + Application.loadedLevel);
		Scenes.Loading();
		Loop.Frame();
		Console.WriteLine("Loading screen: hint " + LoadVisual.hint + ", loads " + Application.loadedLevel);

		var man = Scenes.Game();
		int frames = 0;
		for (; frames < 500 && !GameLoad.game; frames++) Loop.Frame();
		Console.WriteLine("Run: the loading screen ended after " + (frames * Loop.Step).ToString("F1") + " s"
			+ (GameLoad.tutorial ? ", the touch tutorial opened" : "") + (GameLoad.game ? " and the run began" : ", the run did not begin"));
		for (int second = 4; second <= 20; second += 4)
		{
			Loop.Run(4);
			Console.WriteLine("Run " + second + " s: height " + man.transform.position.y.ToString("F1")
				+ ", score " + ScorebabyEX.score + ", lives " + collision.lifes
				+ ", segments placed down to " + DeusExExp.lastOne);
		}
		foreach (var error in new System.Collections.Generic.HashSet<string>(Loop.Errors)) Console.Error.WriteLine(error);
		return Loop.Errors.Count == 0 ? 0 : 1;
	}
}
