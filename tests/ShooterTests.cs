using System.Linq;
using Host;
using UnityEngine;
using Xunit;

/// <summary>The Ball_Shooter scene, driven as a player would (screen 480x800, 50 pixels a world unit, launcher at 240 175).</summary>
public class ShooterTests
{
	/// <summary>Plays a tile as the level page starts it (LevelLoader): tile number and the shooter's level saved, scene loaded.</summary>
	static MyScript1 Play(int tile)
	{
		Game.Start("Ball_Shooter");
		LevelLoader.levelNumber = tile;
		MyScript1.levelCount = tile - 1;
		PlayerPrefs.SetInt("levelCountPref", tile - 1);
		Application.LoadLevel("Ball_Shooter");
		Game.Exec("wait 3");
		return GameObject.Find("MainObject").GetComponent<MyScript1>();
	}

	static void Throw(string at = "240 600")
	{
		Game.Exec("click " + at);
		Game.Exec("wait 2");
	}

	static int Balls(MyScript1 m) => m.transform.Cast<Transform>().Count(t => t.name.EndsWith("(Clone)") && t.name != "TopBar(Clone)");

	[Fact]
	public void LevelBuildsSlidesInAndEnablesThrowing()
	{
		Game.Start("Ball_Shooter");
		PlayerPrefs.SetInt("levelCountPref", 2);
		Application.LoadLevel("Ball_Shooter");
		Game.Exec("wait 0.2");
		var m = GameObject.Find("MainObject").GetComponent<MyScript1>();
		Assert.True(m.transform.position.y < -5);
		Assert.False(launcherScript.isMouseUpEnabled);
		Game.Exec("wait 3");
		Assert.Equal(23, Balls(m));
		Assert.Equal(11, m.NoOfMoves);
		Assert.Equal(new Vector3(-0.5f, 0, 0), m.transform.position);
		Assert.Equal(new Vector3(2.5f, 4, 0), m.BallObject[2, 6].transform.position);
		Assert.Equal(new Vector3(3, 5, 0), m.BallObject[1, 6].transform.position);
		Assert.Contains("TopBar(Clone) at (0.0, 6.8, 0.0)", Game.Show());
		Assert.Contains("MovesText at (-3.0, 7.3, -3.0): text \"11\"", Game.Show());
		Assert.True(launcherScript.isMouseUpEnabled);
		Assert.Equal(0, Player.Exceptions);
	}
}
