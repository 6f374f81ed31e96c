#define DEBUG_LEVEL_WARN
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

public class HelpersTests
{
	[Fact]
	public void ConditionalLoggingWritesThroughTheEngineLogWhenItsSymbolIsDefined()
	{
		Game.Start("ALL_Game");
		int n = Player.Log.Count;
		D.log("level {0}", 3);
		_D.warn("moves {0}", 2);
		__D.log(7);
		// DEBUG_LEVEL_ERROR is not defined here: the call compiles out.
		D.error("gone");
		Assert.Equal(new[] { "level 3", "Warning: moves 2", "7" }, Player.Log.GetRange(n, 3));
		Assert.DoesNotContain(Player.Log, l => l.Contains("gone"));
	}

	[Fact]
	public void DrawLineDrawsARotatedTextureAndRestoresTheGuiState()
	{
		Game.Start("ALL_Game");
		var before = GUI.matrix;
		GUI.color = Color.white;
		Drawing.DrawLine(new Vector2(10, 10), new Vector2(10, 30), Color.red, 2);
		// A vertical line of length 20: the unit texture turned 90 degrees and stretched.
		Assert.Single(GUI.Drawn);
		Assert.Contains("from (10.5, 10.0, 0.0) to (8.5, 30.0, 0.0) colour RGBA(1.00, 0.00, 0.00, 1.00)", GUI.Drawn[0]);
		Assert.Equal(Color.white, GUI.color);
		Assert.Equal(before[0, 0], GUI.matrix[0, 0]);
		Assert.Equal(before[1, 3], GUI.matrix[1, 3]);
	}

	[Fact]
	public void SetXAndMoveByMoveATransform()
	{
		Game.Start("ALL_Game");
		var t = new GameObject("t").transform;
		t.position = new Vector3(1, 2, 3);
		ExtensionMethods.SetX(t, 5);
		ExtensionMethods.MoveBy(t, 0, 5);
		ExtensionMethods.MoveBy(t, new Vector3(0, 0, -3));
		Assert.Equal(new Vector3(5, 7, 0), t.position);
	}

	[Fact]
	public void ClearConsoleFindsTheEditorConsoleByNameAndClearsTheLog()
	{
		Game.Start("ALL_Game");
		Debug.Log("something");
		UsefulShortcuts.ClearConsole();
		Assert.Empty(Player.Log);
		Debug.Log("more");
		__UsefulShortcuts.ClearConsole();
		Assert.Empty(Player.Log);
	}

	[Fact]
	public void TheShootersWaveLauncherTurnAndHopBallMoveAsTheirScriptsSay()
	{
		Game.Start("Ball_Shooter");
		Game.Exec("wait 1");
		// The sine line: 20 points, half a unit apart, on sin(i + time).
		var wave = GameObject.Find("Wave").GetComponent<LineRenderer>();
		Assert.Equal(20, wave.positions.Length);
		Assert.Equal(Mathf.Sin(3 + Time.time), wave.positions[3].y, 3);
		// The launcher base turns once, 360 degrees at 190 a second, then stays.
		var turn = GameObject.Find("LauncherBase").transform;
		Assert.Equal(190f, turn.eulerAngles.z, 0);
		Game.Exec("wait 2");
		Assert.Equal(0f, turn.eulerAngles.z, 1);
		// Each click, and the second of a double click, pushes the ball up by 5.
		var hop = GameObject.Find("HopBall").GetComponent<Rigidbody>();
		float before = hop.velocity.y;
		Game.Exec("click 100 100");
		Assert.InRange(hop.velocity.y - before, 4.3f, 5f);
		before = hop.velocity.y;
		Game.Exec("click 100 100");
		Assert.InRange(hop.velocity.y - before, 4.3f, 5f);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void SpinnersWalkingColourBombClearsItsColourFromTheCluster()
	{
		Game.Start("Ball_Spinner");
		LevelLoader.levelNumber = 16;
		PlayerPrefs.SetInt("_levelCountPref", 0);
		Game.Exec("wait 2");
		var m = GameObject.Find("MainObject").GetComponent<_MyScript1>();
		// Level 0: greens at (6,9), (7,9), (8,10), (9,9), amid reds and yellows around the centre.
		Assert.Equal("green(Clone)", m.BallObject[8, 10].name);
		GameObject.Find("check").GetComponent<ColorBombPowerScript>().checkSame(3, 7, 9);
		Game.Exec("wait 0.1");
		Assert.DoesNotContain(m.transform.Cast<Transform>(), t => t.name == "green(Clone)");
		Assert.Equal("yellow(Clone)", m.BallObject[8, 9].name);
		Assert.Equal("red(Clone)", m.BallObject[6, 8].name);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ShootersLaserDrawsAPointForEachBounce()
	{
		Game.Start("Ball_Shooter");
		Game.Exec("wait 4");
		var capsule = GameObject.Find("Capsule");
		var laser = capsule.AddComponent<testScript>();
		Game.Exec("wait 0.1");
		// Aimed at the left wall, out of the near-vertical band: three bounces make four points.
		capsule.GetComponent<launcherScript>().angle = 124;
		capsule.transform.eulerAngles = new Vector3(0, 0, 34);
		laser.drawLaser(capsule.transform.position, 4);
		var points = capsule.GetComponent<LineRenderer>().positions;
		Assert.Equal(4, points.Length);
		// Off the left wall's face, up to the balls, and down to the right wall's face.
		Assert.Equal(-4, points[1].x, 3);
		Assert.Equal(4, points[3].x, 3);
		Assert.Equal(0, Player.Exceptions);
	}
}
