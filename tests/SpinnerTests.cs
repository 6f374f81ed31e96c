/*
 * Drives the Ball_Spinner scene, where the balls form a cluster around a fixed centre ball that
 * turns when hit. Play sets the tile number and the spinner's zero-based level pref, and the seed
 * given to Game.Start fixes which colours the launcher draws, so shot outcomes repeat. Screen
 * points map to world units by (x - 240) / 40 and (y - 400) / 40. The centre at pixel y 520 is
 * world y 3, and the launcher at 132 is world y -6.7. Turn reads FollowObj's rotation, which the
 * cluster copies, and Collected totals the four bowl counters.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

/// <summary>The Ball_Spinner scene, driven as a player would (screen 480x800, 40 pixels a world unit,
/// launcher at 240 132, the cluster's centre at 240 520).</summary>
public class SpinnerTests
{
	/// <summary>Plays spinner level n as tile 16+n of the level page starts it; the seed picks the balls the launcher draws.</summary>
	static _MyScript1 Play(int level, int seed)
	{
		Game.Start("Ball_Spinner", seed);
		// Level n is tile 16 + n, so level 0 is tile 16, where Next from the last shooter tile
		// leads.
		LevelLoader.levelNumber = 16 + level;
		PlayerPrefs.SetInt("_levelCountPref", level);
		// Two seconds cover the cluster's growth to full size.
		Game.Exec("wait 2");
		return GameObject.Find("MainObject").GetComponent<_MyScript1>();
	}

	static void Throw(string at)
	{
		Game.Exec("click " + at);
		Game.Exec("wait 2");
	}

	/// <summary>
	/// Values just under 360 mean a small clockwise turn. Values just above 0 mean a
	/// counter-clockwise one.
	/// </summary>
	static float Turn() => GameObject.Find("FollowObj").transform.rotation.eulerAngles.z;

	static int Collected() => _FallBallColectScript._bowl1ColBalls + _FallBallColectScript._bowl2ColBalls + _FallBallColectScript._bowl3ColBalls + _FallBallColectScript._bowl4ColBalls;

	[Fact]
	public void LevelBuildsAroundTheSpinningCentre()
	{
		var m = Play(1, 1);
		Assert.Equal("FixedBall(Clone)", m.BallObject[8, 8].name);
		// The centre at world y 3 is pixel y 520. Cell [4,8], four rows above it in the same
		// column, is at y 7.
		Assert.Equal(new Vector3(0, 3, 0), m.BallObject[8, 8].transform.position);
		Assert.Equal("green(Clone)", m.BallObject[4, 8].name);
		Assert.Equal(new Vector3(0, 7, 0), m.BallObject[4, 8].transform.position);
		// Level 1 builds 21 children under MainObject, against 16 for level 0.
		Assert.Equal(21, m.transform.childCount);
		Assert.Equal(10, m.NoOfMoves);
		Assert.Equal(Vector3.one, m.transform.localScale);
		string show = Game.Show();
		Assert.Contains("TopBar(Clone) at (-8.0, 10.0, 0.0)", show);
		Assert.Contains("MovesText at (-3.5, 9.3, 0.0): text \"10\"", show);
		Assert.Contains("FPS at (-5.0, 9.8, 0.0): text \"30.00 FPS\"", show);
		// The girl's ball (_DummyCloneBallObjectScript) is one of the colour balls.
		Assert.Contains(Player.Objects(), g => g.name.EndsWith("(Clone)") && g.transform.position == new Vector3(-4.3f, -6.4f, 0));
		Assert.True(_launcherScript.isMouseUpEnabled);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void TheClusterGrowsToFullSizeAtTheSlidesOwnFraction()
	{
		Game.Start("Ball_Spinner", 1);
		// The script's default: speed 0.5, then 1, where the growth must end at full size.
		GameObject.Find("MainObject").GetComponent<_SlideScript>().fraction = 0.5f;
		Game.Exec("wait 2");
		Assert.Equal(Vector3.one, GameObject.Find("MainObject").transform.localScale);
		Assert.True(_launcherScript.isMouseUpEnabled);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void AimThrowSwapAndNextBallAlongTheSwitchPath()
	{
		Play(0, 5);
		// With seed 5 the launcher draws yellow then red, so the exchange below can be told apart.
		Assert.Equal("yellow(Clone)", _launcherScript._throwClone.name);
		Game.Exec("click ExchangeBall");
		Game.Exec("wait 1");
		Assert.Equal("red(Clone)", _launcherScript._throwClone.name);
		Assert.Equal(new Vector3(0, -6.7f, 0), _launcherScript._throwClone.transform.position);
		Assert.Equal("yellow(Clone)", _launcherScript.clone1.name);
		Game.Exec("down 240 600");
		Assert.NotNull(GameObject.Find("Ball_path"));
		// Pressing straight above the launcher draws the aim line from the launcher at (0, -6.7)
		// up to y 9.5.
		Assert.Contains("Launcher at (0.0, -6.7, 0.0): sprite launcher_arrow, line (0.0, -6.7, 0.0) (0.0, 9.5, 0.0)", Game.Show());
		Game.Exec("up 240 600");
		GameObject ball = _launcherScript._throwClone;
		Assert.Null(GameObject.Find("Ball_path"));
		// A straight-up throw leaves at 20 units per second in y.
		Assert.Equal(20, ball.GetComponent<Rigidbody>().velocity.y, 3);
		Assert.Equal(1, _launcherScript.throwBallCounter);
		Game.Exec("wait 0.5");
		// Half a second later the ball has stuck and been parented to the cluster.
		Assert.Equal("MainObject", ball.transform.parent.name);
		Assert.Equal("yellow(Clone)", _launcherScript._throwClone.name);
		Game.Exec("wait 1");
		Assert.Equal(new Vector3(0, -6.7f, 0), _launcherScript._throwClone.transform.position);
		// The waiting ball sits at (-3, -8, 1), with z 1 like the shooter's waiting spot.
		Assert.Equal(new Vector3(-3, -8, 1), _launcherScript.clone1.transform.position);
		Assert.True(_launcherScript.isMouseUpEnabled);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ReloadButtonRestartsTheLevel()
	{
		Play(0, 1);
		Throw("148 460");
		Game.Exec("click ReloadBtn");
		Game.Exec("wait 2");
		Assert.Contains("MovesText at (-3.5, 9.3, 0.0): text \"8\"", Game.Show());
		// Reload restores level 0's 16 children and its 8 moves.
		Assert.Equal(16, GameObject.Find("MainObject").transform.childCount);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void HitLeftOfTheCentreTurnsTheClusterClockwiseAndTheBallSticks()
	{
		var m = Play(0, 1);
		// The click at (148, 460) is world (-2.3, 1.5), left of the centre at (0, 3).
		Throw("148 460");
		// The green hit the ring left of the centre: angle between launch point-centre and launch point-hit, about 12 degrees.
		Assert.InRange(Turn(), 345, 350);
		Assert.Equal(GameObject.Find("FollowObj").transform.rotation, m.transform.rotation);
		GameObject ball = m.BallObject[10, 6];
		Assert.Equal("green(Clone)", ball.name);
		// Cell [10,6] is an even row: x 6 - 8 = -2 and y 8 - 10 = -2, the formula used in
		// BallLandsOnTheCellOfTheTurnedGrid.
		Assert.Equal(new Vector3(-2, -2, 0), ball.transform.localPosition);
		Assert.Equal(3, m.grid[10, 6]);
		// One throw takes level 0's 8 moves to 7.
		Assert.Equal(7, _ScoreScript._remainsMoves);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void TheCentreBallTurnsTowardATargetThatHoldsStill()
	{
		var m = Play(0, 1);
		var spinner = m.BallObject[8, 8].GetComponent<_Spinner>();
		Throw("330 460");
		float target = spinner.desiredAngle;
		// The centre's target angle is 90 minus the angle recorded at the collision.
		Assert.Equal(90 - _launcherScript.angleOnCollision, target, 3);
		Game.Exec("wait 1");
		// A second later the target is unchanged, so it does not drift while the ball turns toward
		// it.
		Assert.Equal(target, spinner.desiredAngle);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ThreeOfAColourPopAndTheUnhungBallsFallIntoTheBowls()
	{
		var m = Play(0, 5);
		Game.Exec("click 260 600");
		Game.Exec("wait 0.6");
		// The yellow ring and the thrown yellow pop; the outer ring hangs on nothing and falls, and so
		// does the centre, which no neighbour marks any more.
		Assert.Contains("Sound: BallsBurst on check", Player.Log);
		Assert.Null(m.BallObject[7, 7]);
		// The hit right of the centre gives a small counter-clockwise turn, between 0.5 and 10
		// degrees.
		Assert.True(Turn() > 0.5f && Turn() < 10);
		Assert.Contains(Player.Objects(), g => g.name == "StarParticle(Clone)");
		// Ten balls are still under the cluster with a Rigidbody, falling while still parented.
		Assert.Equal(10, m.transform.Cast<Transform>().Count(t => t.gameObject.layer == 12 && t.GetComponent<Rigidbody>() != null));
		Game.Exec("wait 3");
		// The range allows for balls counted by two bowls.
		Assert.InRange(Collected(), 9, 12);
		Assert.DoesNotContain(Player.Objects(), g => g.name == "StarParticle(Clone)" || g.name == "TenPoint(Clone)");
		// Once the fallen balls are gone, the cluster has no children left.
		Assert.Equal(0, m.transform.childCount);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ARedShotPopsTheRedGroup()
	{
		var m = Play(0, 5);
		Game.Exec("click ExchangeBall");
		Game.Exec("wait 1");
		Throw("200 640");
		// Red is colour 0: every cell of the search marks, the last column too, must start unvisited.
		Assert.DoesNotContain(m.BallObject.Cast<GameObject>(), b => b && b.name == "red(Clone)");
		// Clearing the red group scores 60.
		Assert.Equal(60, _ScoreScript._scoreVal);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void BallLandsOnTheCellOfTheTurnedGrid()
	{
		var m = Play(0, 1);
		Throw("148 460");
		Throw("200 460");
		int row = _LaunchedBallScript.rowY, col = _LaunchedBallScript.colX;
		GameObject ball = m.BallObject[row, col];
		// Local position: x = col - 8, plus 0.5 on odd rows. y = 8 - row. The centre cell [8,8]
		// gives (0, 0).
		Assert.Equal(new Vector3(col - 8 + (row % 2 == 0 ? 0 : 0.5f), 8 - row, 0), ball.transform.localPosition);
		Assert.NotEqual(0, m.transform.rotation.eulerAngles.z);
		// The world position comes from the cluster's rotated transform, so the landed ball turns
		// with the cluster.
		Assert.Equal(m.transform.TransformPoint(ball.transform.localPosition), ball.transform.position);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ShotsThatPopNothingBringASideVolley()
	{
		var m = Play(0, 1);
		string[] at = { "148 460", "200 460", "148 460", "330 460" };
		// Throws stop as soon as a side volley starts, after at most four shots.
		for (int i = 0; i < at.Length && !SideBallScript.isBallThrown; i++) Throw(at[i]);
		Assert.True(SideBallScript.isBallThrown);
		GameObject[] side = { SideBallScript.clone1, SideBallScript.clone2, SideBallScript.clone3 };
		// The ball from the right spawned beyond x 3 and raised the warning panel.
		Assert.Contains("Inside If______________", Player.Log);
		Game.Exec("wait 4");
		// Every side ball has either been destroyed or joined the cluster on layer 8.
		foreach (var b in side) Assert.True(!b || b.transform.parent == m.transform && b.layer == 8);
		// At least one side ball must have stuck.
		Assert.Contains(side, b => b && b.transform.parent == m.transform);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void SideBallsMeetingOnOneCellLeaveNoLooseBallInTheCluster()
	{
		var m = Play(5, 3);
		// Seven fixed throws on level 5 with seed 3 lead to a volley whose balls round to the same
		// cell.
		foreach (var at in new[] { "118 424", "368 563", "354 339", "257 482", "299 597", "378 534", "185 358" }) Throw(at);
		// Two balls of the volley rounded to the same cell: the second may not sit there too.
		Assert.True(SideBallScript.isBallThrown);
		foreach (Transform t in m.transform)
			Assert.True(t.GetComponent<Rigidbody>() != null || m.BallObject.Cast<GameObject>().Contains(t.gameObject), t.name + " at " + t.localPosition + " is in no cell");
		Assert.True(_launcherScript.isMouseUpEnabled);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ClusterTouchingASideLimitFailsTheLevel()
	{
		var m = Play(0, 1);
		// Moving one ball out to local x 5 makes the cluster reach a side limit. The failure shows
		// 0.1 s later.
		m.BallObject[8, 9].transform.localPosition = new Vector3(5, 0, 0);
		Game.Exec("wait 0.1");
		Assert.True(LevelFailedDailogBoxScript.isFailedDailogOn);
		Assert.True(_PowerUpsManager._isLevelCompOrFailed);
		Assert.NotNull(GameObject.Find("LeftDestroyer"));
		Assert.False(_launcherScript.isMouseUpEnabled);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void PowersClearARowRecolourBlastAndBombAColour()
	{
		var m = Play(6, 1);
		Throw("240 600");
		Game.Exec("click RowClearPowBtn");
		// The armed row power shows as the helix clone at child index 1 of the ball to throw.
		Assert.Equal("RowHelix(Clone)", _launcherScript._throwClone.transform.GetChild(1).name);
		Throw("200 600");
		Assert.Contains("B1", Player.Log);
		int row = _LaunchedBallScript.rowY;
		// Every one of the row's 17 columns, 0 through 16, is empty after the row clear.
		Assert.All(Enumerable.Range(0, 17), j => Assert.Null(m.BallObject[row, j]));
		Game.Exec("click ColorChangerPowBtn");
		Throw("280 600");
		Assert.Contains("B2", Player.Log);
		Game.Exec("click AdjecentBlastPowBtn");
		Throw("240 600");
		Assert.Contains("B3", Player.Log);
		Game.Exec("click ColorBlastPowBtn");
		// Read before the throw, while the bomb's ball is still on the launcher.
		string bomb = _launcherScript._throwClone.name;
		Throw("220 600");
		Assert.Contains("B4", Player.Log);
		Assert.DoesNotContain(m.BallObject.Cast<GameObject>(), b => b && b.name == bomb);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ARedBallWithTheBlastPowerTakesItsNeighboursAlong()
	{
		var m = Play(0, 3);
		Throw("148 460");
		Assert.Equal("red(Clone)", _launcherScript._throwClone.name);
		// Counts the occupied cells before the blast, so the test can check that it removed more
		// than the thrown ball.
		int before = m.BallObject.Cast<GameObject>().Count(b => b);
		Game.Exec("click AdjecentBlastPowBtn");
		Throw("240 600");
		Assert.Contains("B3", Player.Log);
		// Red is colour 0: the blast's marks, the last column too, must start unvisited.
		Assert.Null(m.BallObject[_LaunchedBallScript.rowY, _LaunchedBallScript.colX]);
		Assert.True(m.BallObject.Cast<GameObject>().Count(b => b) < before);
		Assert.True(_launcherScript.isMouseUpEnabled);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ARowClearThroughTheCentreWinsOnce()
	{
		Play(0, 1);
		Throw("240 600");
		Game.Exec("click RowClearPowBtn");
		Throw("100 560");
		// The ball joins the centre's row: the row goes, the centre with it, and the rest falls.
		Assert.Equal(8, _LaunchedBallScript.rowY);
		Assert.True(LevelCompletedDailogBoxScript.isCompletedDailogOn);
		// The completion sound is logged exactly once, so the win is handled a single time.
		Assert.Equal(1, Player.Log.Count(l => l == "Sound: level_completed on LevelCompletedDailogBox"));
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ScoreMovesProgressAndStarsOnAWin()
	{
		Play(0, 5);
		// Level 0 starts with 8 moves.
		Assert.Contains("MovesText at (-3.5, 9.3, 0.0): text \"8\"", Game.Show());
		Throw("240 600");
		Game.Exec("wait 1");
		string show = Game.Show();
		Assert.Contains("MovesText at (-3.5, 9.3, 0.0): text \"7\"", show);
		Assert.True(_ScoreScript._scoreVal >= 70);
		// The points text matches the score static, whatever the exact value.
		Assert.Contains("PointsText at (3.0, 9.3, 0.0): text \"" + _ScoreScript._scoreVal + "\"", show);
		Assert.True(GameObject.Find("ProgressBar").GetComponent<UISlider>().value > 0.3f);
		for (int i = 1; i <= 3; i++) Assert.True(GameObject.Find("Star" + i).GetComponent<SpriteRenderer>().enabled);
		// A level-0 win saves its stars under tile key "16".
		Assert.Equal(3, PlayerPrefs.GetInt("16"));
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void StartedAloneAWinSavesProgressAndNextPlaysTheNextSpinnerLevel()
	{
		// Started without Play, the scene uses its own default level and the seed 5 draws.
		Game.Start("Ball_Spinner", 5);
		Game.Exec("wait 2");
		Throw("240 600");
		Assert.Equal(Vector3.one, GameObject.Find("LevelCompletedDailogBox").transform.localScale);
		// A win records tile 16 as the highest reached.
		Assert.Equal(16, PlayerPrefs.GetInt("UpToLevels"));
		Game.Exec("click NextButton");
		Game.Exec("wait 2");
		Assert.Equal("Ball_Spinner", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("_levelCountPref"));
		// Next loads level 1, whose 21 children match LevelBuildsAroundTheSpinningCentre.
		Assert.Equal(21, GameObject.Find("MainObject").transform.childCount);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void OutOfMovesFailsAndRetryReplays()
	{
		var m = Play(0, 1);
		// Throws alternate left and right of the centre and stop once the failed dialog opens,
		// after at most the level's 8 moves.
		for (int i = 0; i < 8 && !LevelFailedDailogBoxScript.isFailedDailogOn; i++) Throw(i % 2 == 0 ? "148 460" : "330 460");
		Assert.True(LevelFailedDailogBoxScript.isFailedDailogOn);
		Assert.Equal(8, m.NoOfMoves);
		Assert.Equal(Vector3.one, GameObject.Find("LevelFailedDailogBox").transform.localScale);
		Game.Exec("click FailedRetryButton");
		Game.Exec("wait 2");
		Assert.Contains("MovesText at (-3.5, 9.3, 0.0): text \"8\"", Game.Show());
		Assert.Equal(16, GameObject.Find("MainObject").transform.childCount);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void PauseResumesAndEscapeFromThePauseLeavesForTheMenu()
	{
		Play(0, 1);
		Game.Exec("key escape");
		Game.Exec("wait 1");
		Assert.Equal(new Vector3(0, 0, -2), GameObject.Find("PlayOnPlayOffDailogBox").transform.position);
		// Pausing turns off throwing until PlayOn.
		Assert.False(_launcherScript.isMouseUpEnabled);
		Game.Exec("click PlayOnButton");
		Game.Exec("wait 1");
		Assert.True(_launcherScript.isMouseUpEnabled);
		Game.Exec("click BackButton");
		Game.Exec("wait 1");
		// BackButton reopens the pause dialog, and escape from it leaves for the ALL_Game menu.
		Game.Exec("key escape");
		Game.Exec("wait 0.1");
		Assert.Equal("ALL_Game", Application.loadedLevelName);
		Assert.Equal(0, Player.Exceptions);
	}
}
