using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	[Fact]
	public void OpeningTheMenuOnAFirstRunSetsTheFirstRunValues()
	{
		Loop.ClearPrefs();
		var options = Scenes.Menu();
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
