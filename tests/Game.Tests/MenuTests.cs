using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	// The main menu scene: Options with the menu camera and the tap slider.
	internal static Options Menu()
	{
		Scene.Begin();
		var options = Scene.Add<Options>("Options");
		var cam = Scene.Add<camera1>("Main Camera", typeof(Camera));
		cam.tag = "MainCamera";
		Scene.Add<slider>("slider");
		Scene.Load();
		return options;
	}

	[Fact]
	public void OpeningTheMenuOnAFirstRunSetsTheFirstRunValues()
	{
		Loop.ClearPrefs();
		var options = Menu();
		Loop.Frame();
		Assert.Empty(Loop.Errors);
		Assert.Equal(5000, Options.gold);
		Assert.Equal(10000, PlayerPrefs.GetInt("Player Score1"));
		Assert.Equal(0.5f, options.M);
		Assert.Equal(0.5f, options.S);
		Assert.Equal(2f, options.SensG);
		Assert.Equal(2f, options.SensT);
		Assert.All(options.badgestatus, status => Assert.Equal(-1, status));
		Assert.Equal("10000", options.toptextes[0].GetComponent<TextMesh>().text);
	}
}
