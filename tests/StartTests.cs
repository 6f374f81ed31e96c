/*
 * Starts each scene in turn and checks its level name, that Main Camera shows, and that
 * Player.Exceptions stays zero.
 */
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Fact]
	public void EachSceneStartsRunsAndShows()
	{
		foreach (var scene in Game.SceneNames)
		{
			Game.Start(scene);
			Game.Exec("wait 1");
			Assert.Equal(scene, Application.loadedLevelName);
			Assert.Contains("Main Camera", Game.Show());
			Assert.Equal(0, Player.Exceptions);
		}
	}
}
