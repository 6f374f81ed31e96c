/*
 * Drives the Ball_Shooter scene through the Host harness as a player would. Game.Exec sends
 * clicks, pointer presses, moves, keys and waits, and the tests then read script statics,
 * PlayerPrefs, the Game.Show scene dump and Player.Log. Most tests enter through Play, which sets
 * the same level statics and prefs the level page sets and then waits out the board's slide-in.
 * Throw adds a click and a two-second wait, so the ball can fly, stick and resolve before any
 * assertion. Most tests end by requiring Player.Exceptions to be zero, so a script error during
 * play fails the test even when every other check passes.
 */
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
		// The scene is started first and then loaded again after the statics are written, so the
		// level's scripts read the new values when they start up.
		Game.Start("Ball_Shooter");
		LevelLoader.levelNumber = tile;
		// The static and the saved pref both get the zero-based index, so tile 4 gives 3 in each,
		// whichever one the scene reads.
		MyScript1.levelCount = tile - 1;
		PlayerPrefs.SetInt("levelCountPref", tile - 1);
		Application.LoadLevel("Ball_Shooter");
		// Three seconds cover the slide-in. The first test shows the board still below y -5 at 0.2
		// s and in place, with throwing enabled, by 3 s.
		Game.Exec("wait 3");
		return GameObject.Find("MainObject").GetComponent<MyScript1>();
	}

	/// <summary>
	/// The default point is screen pixel (240, 600), straight above the launcher at (240, 175), so
	/// the shot goes up the middle.
	/// </summary>
	static void Throw(string at = "240 600")
	{
		Game.Exec("click " + at);
		Game.Exec("wait 2");
	}

	/// <summary>
	/// Counts the cloned children of MainObject, leaving out the TopBar clone that is also parented
	/// there. The result is the number of balls on the board.
	/// </summary>
	static int Balls(MyScript1 m) => m.transform.Cast<Transform>().Count(t => t.name.EndsWith("(Clone)") && t.name != "TopBar(Clone)");

	[Fact]
	public void LevelBuildsSlidesInAndEnablesThrowing()
	{
		Game.Start("Ball_Shooter");
		// Sets the pref straight to 2, the zero-based index of the third level, without going
		// through LevelLoader.
		PlayerPrefs.SetInt("levelCountPref", 2);
		Application.LoadLevel("Ball_Shooter");
		Game.Exec("wait 0.2");
		var m = GameObject.Find("MainObject").GetComponent<MyScript1>();
		// At 0.2 s the board is still sliding up from below, and releasing the pointer is not yet
		// accepted.
		Assert.True(m.transform.position.y < -5);
		Assert.False(launcherScript.isMouseUpEnabled);
		Game.Exec("wait 3");
		Assert.Equal(23, Balls(m));
		Assert.Equal(11, m.NoOfMoves);
		// Worked example for the two cells below: with the board at x -0.5, cell [2,6] on an even
		// row sits at local x 6 - 3 = 3 (world 2.5) and y 6 - 2 = 4. Cell [1,6] on an odd row sits
		// at local x 6 - 2.5 = 3.5 (world 3) and y 5.
		Assert.Equal(new Vector3(-0.5f, 0, 0), m.transform.position);
		Assert.Equal(new Vector3(2.5f, 4, 0), m.BallObject[2, 6].transform.position);
		Assert.Equal(new Vector3(3, 5, 0), m.BallObject[1, 6].transform.position);
		Assert.Contains("TopBar(Clone) at (0.0, 6.8, 0.0)", Game.Show());
		Assert.Contains("MovesText at (-3.0, 7.3, -3.0): text \"11\"", Game.Show());
		Assert.True(launcherScript.isMouseUpEnabled);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void EachOfTheFifteenLevelsBuildsWithHalfItsBallsAsMoves()
	{
		// Each pass calls Play, which restarts the scene, so no state carries from one tile to the
		// next.
		for (int tile = 1; tile <= 15; tile++)
		{
			var m = Play(tile);
			// The move count is half the ball count with integer division. For example, the 23
			// balls of the first test give 11 moves.
			Assert.Equal(Balls(m) / 2, m.NoOfMoves);
			Assert.Equal(0, Player.Exceptions);
		}
	}

	[Fact]
	public void AimTurnsLauncherAndGirlShowsGuidesAndThrowSendsTheBallWhileTheNextSlidesIn()
	{
		Play(4);
		// Both are captured before aiming: clone is the ball on the launcher and clone1 the
		// waiting one, so the test can check the hand-over after the throw.
		var thrown = launcherScript.clone;
		var next = launcherScript.clone1;
		var launcher = GameObject.Find("Capsule").GetComponent<launcherScript>();
		// Pressing at (140, 600) is dx -100, dy 425 from the launcher. atan2 gives 180 -
		// atan(4.25) ≈ 103.2 degrees, inside the asserted range.
		Game.Exec("down 140 600");
		Assert.InRange(launcher.angle, 103, 104);
		// The Capsule's z rotation is the aim angle minus 90, so a straight-up aim of 90 degrees
		// leaves it unturned.
		Assert.Equal(launcher.angle - 90, GameObject.Find("Capsule").transform.eulerAngles.z, 1);
		Assert.Equal(1, GameObject.Find("Girl").GetComponent<Animator>().GetInteger("RightTurn"));
		Assert.True(GameObject.Find("Pathway").GetComponent<SpriteRenderer>().enabled);
		Assert.NotEqual(Vector3.zero, GameObject.Find("AimGuide").GetComponent<LineRenderer>().positions[1]);
		// With no wall in the way, the guide has just two points: the start and the aim point.
		Assert.Equal(2, GameObject.Find("AimGuide").GetComponent<LineRenderer>().positions.Length);
		// Aimed at the right wall ("Cube 1"), the guide bounces back from the point it hit.
		Game.Exec("move 400 400");
		var guide = GameObject.Find("AimGuide").GetComponent<LineRenderer>().positions;
		Assert.Equal(3, guide.Length);
		// The bounce point lies on x 4 in world units, where the guide meets the right wall.
		Assert.Equal(4, guide[1].x, 3);
		// The third point goes back to the start's x at twice the hit's height less the start's,
		// which is the mirror image of the incoming leg about the hit point.
		Assert.Equal(new Vector3(guide[0].x, 2 * guide[1].y - guide[0].y, 0), guide[2]);
		Game.Exec("move 140 600");
		Game.Exec("up 140 600");
		Game.Exec("wait 0.3");
		Assert.Equal(1, launcherScript.throwBallCounter);
		// The aim at (140, 600) is left of vertical, so the thrown ball moves with negative x
		// velocity.
		Assert.True(thrown.GetComponent<Rigidbody>().velocity.x < 0);
		Game.Exec("wait 1.5");
		Assert.Same(next, launcherScript.clone);
		// The next ball has taken the firing spot at (0, -4.5, 0), the same spot the exchange test
		// checks.
		Assert.Equal(new Vector3(0, -4.5f, 0), next.transform.position);
		// Out of the 35-145 degree range the launcher keeps its last turn.
		float z = GameObject.Find("Capsule").transform.eulerAngles.z;
		// Moving to (470, 180) is dx 230, dy 5, about 1.2 degrees, which is below 35. The
		// Capsule's rotation must not change.
		Game.Exec("move 470 180");
		Assert.True(launcher.angle < 35);
		Assert.Equal(z, GameObject.Find("Capsule").transform.eulerAngles.z);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ThrownBallSticksPopsItsColourAndLooseBallsFallIntoTheBowls()
	{
		var m = Play(2);
		Throw();
		// The sound entry appears once the thrown ball has stuck.
		Assert.Contains(Player.Log, l => l.StartsWith("Sound: BubbleAdd on "));
		Game.Exec("wait 2");
		// Two more seconds let every loose ball leave the board, so no ball clone is left under
		// MainObject.
		Assert.Equal(0, Balls(m));
		// Three blue balls hung from the yellow ones; a ball landing where two bowls meet counts in both.
		Assert.InRange(FallBallColectScript.bowl1ColBalls + FallBallColectScript.bowl2ColBalls + FallBallColectScript.bowl3ColBalls + FallBallColectScript.bowl4ColBalls, 3, 6);
		// Every falling ball's effect object is gone once it has landed.
		Assert.Equal(0, Player.Objects().Count(g => g.GetComponent<FallingEffectsScript>() != null));
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void BallsCutLooseFallPastTheWaitingBallsAndEachOtherIntoTheBowls()
	{
		Play(4);
		// Clearing the top row cuts the whole board loose over the launcher.
		GameObject.Find("PowerManager").GetComponent<RowDestroyerPowerScript>().checkSame(1, 0, 0);
		Game.Exec("wait 1");
		// One second into the fall, every object on layer 12 is at z 0. A second later none are
		// left.
		Assert.All(Player.Objects().Where(g => g.layer == 12), g => Assert.Equal(0, g.transform.position.z));
		Game.Exec("wait 1");
		Assert.DoesNotContain(Player.Objects(), g => g.layer == 12);
		// The lower bound of 15 tolerates balls counted by two bowls where they meet.
		Assert.True(FallBallColectScript.bowl1ColBalls + FallBallColectScript.bowl2ColBalls + FallBallColectScript.bowl3ColBalls + FallBallColectScript.bowl4ColBalls >= 15);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ExchangeSwapsCurrentAndNextBall()
	{
		Play(4);
		var current = launcherScript.clone;
		var next = launcherScript.clone1;
		// The click names the ExchangeBall object rather than a screen point.
		Game.Exec("click ExchangeBall");
		Game.Exec("wait 1");
		Assert.Same(next, launcherScript.throwClone);
		Assert.Equal(new Vector3(0, -4.5f, 0), next.transform.position);
		// The old current ball moves to the waiting spot, which has z 1, not 0.
		Assert.Equal(new Vector3(-2.5f, -5.5f, 1), current.transform.position);
		Assert.True(launcherScript.isMouseUpEnabled);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ColourBombArmsForTheNextThrowAndClearsItsColour()
	{
		var m = Play(4);
		Throw();
		// Read after the first throw, so it names the ball now on the launcher, which the bomb
		// will carry.
		string colour = launcherScript.throwClone.name;
		Game.Exec("click ColorBlastPowBtn");
		Assert.True(PowersBtnScript.isPowColorBlast);
		// While the bomb is armed, the exchange button's collider is off, so the two balls cannot
		// be swapped.
		Assert.False(GameObject.Find("ExchangeBall").GetComponent<Collider>().enabled);
		Throw();
		Assert.False(PowersBtnScript.isPowColorBlast);
		// No board child keeps the bombed colour's clone name.
		Assert.DoesNotContain(m.transform.Cast<Transform>(), t => t.name == colour);
		// The bomb leaves no rows counted: clearing the top row then empties the board and wins.
		GameObject.Find("PowerManager").GetComponent<RowDestroyerPowerScript>().checkSame(1, 0, 0);
		Assert.True(LevelCompletedDailogBoxScript.isCompletedDailogOn);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void BallsCollectedByABowlUnlockItsPower()
	{
		Play(4);
		var btn = GameObject.Find("RowClearPowBtn");
		Assert.False(btn.GetComponent<Collider>().enabled);
		var ball = GameObject.Find("MainObject").GetComponent<MyScript1>().Colorballs[0];
		// The loop runs collectedballs + 1 times, one ball more than the count the manager holds.
		// Each ball is dropped at (-3, -6.5) with no initial velocity, so it lands in the bowl
		// below.
		for (int i = 0; i <= PowerUpsManager.collectedballs; i++)
			((GameObject)Object.Instantiate(ball, new Vector3(-3, -6.5f, 0), Quaternion.identity)).AddComponent<FallingEffectsScript>().initialVelocity = 0;
		Game.Exec("wait 2");
		Assert.True(btn.GetComponent<Collider>().enabled);
		PowersBtnScript.isOneClickOnPow = true;
		Game.Exec("click RowClearPowBtn");
		Assert.True(PowersBtnScript.isPowRowClear);
		Game.Exec("wait 0.5");
		// Half a second after the power is armed, the button's collider is off again.
		Assert.False(btn.GetComponent<Collider>().enabled);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ScoreMovesAndProgressFollowPlay()
	{
		// Tile 5 starts with 15 moves, so one throw leaves the "14" checked below.
		Play(5);
		Throw();
		Game.Exec("wait 2");
		string show = Game.Show();
		Assert.Contains("MovesText at (-3.0, 7.3, -3.0): text \"14\"", show);
		Assert.Contains("PointsText at (3.0, 7.3, -3.0): text \"170\"", show);
		// 170 points over the 200 that fill the bar gives 0.85.
		Assert.InRange(GameObject.Find("ProgressBar").GetComponent<UISlider>().value, 0.84f, 0.86f);
		// 200 points fill the bar, and it stays full past them.
		Throw();
		Assert.True(ScoreScript.scoreVal > 200);
		// Past 200 points the value is held at 1 rather than going above it.
		Assert.Equal(1, GameObject.Find("ProgressBar").GetComponent<UISlider>().value);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void WinOpensCompletedDialogSavesStarsAndNextPlaysTheNextLevel()
	{
		Play(1);
		// One centred throw clears all of tile 1.
		Throw();
		Assert.True(LevelCompletedDailogBoxScript.isCompletedDailogOn);
		// Stars are saved under the tile number as a string key, and UpToLevels records the
		// highest tile won.
		Assert.Equal(3, PlayerPrefs.GetInt("1"));
		Assert.Equal(1, PlayerPrefs.GetInt("UpToLevels"));
		Assert.Contains("Star3 at (1.0, 1.5, -2.0): sprite star", Game.Show());
		Game.Exec("click NextButton");
		Game.Exec("wait 3");
		Assert.Equal(2, LevelLoader.levelNumber);
		// Next starts tile 2, whose board has 15 balls, and the new scene shows no star.
		Assert.Equal(15, Balls(GameObject.Find("MainObject").GetComponent<MyScript1>()));
		Assert.DoesNotContain("Star3", Game.Show());
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void RetryOnTheCompletedDialogReplaysTheLevel()
	{
		Play(1);
		Throw();
		Game.Exec("click CompletedRetryButton");
		Game.Exec("wait 3");
		// Retry keeps the zero-based index of tile 1 and rebuilds its 8 balls.
		Assert.Equal(0, MyScript1.levelCount);
		Assert.Equal(8, Balls(GameObject.Find("MainObject").GetComponent<MyScript1>()));
		Assert.True(LevelCompletedDailogBoxScript.isCompleted);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void RunningOutOfMovesOpensFailedDialogAndRetryReloads()
	{
		var m = Play(4);
		// The loop bound is read again on each pass, and it throws exactly the level's moves
		// without clearing the board.
		for (int i = 0; i < m.NoOfMoves; i++) Throw();
		Assert.True(LevelFailedDailogBoxScript.isFailedDailogOn);
		// isFailed stays false while the dialog is open. It turns true only after Retry, as
		// checked at the end.
		Assert.False(LevelFailedDailogBoxScript.isFailed);
		Assert.Contains("FailedRetryButton at (0.0, -2.0, -2.0)", Game.Show());
		// A loss saves no progress.
		Assert.Equal(0, PlayerPrefs.GetInt("UpToLevels"));
		Game.Exec("click FailedRetryButton");
		Game.Exec("wait 3");
		Assert.Equal(23, Balls(GameObject.Find("MainObject").GetComponent<MyScript1>()));
		Assert.True(LevelFailedDailogBoxScript.isFailed);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void EscapeOrBackPausesAndPlayOnResumes()
	{
		Play(4);
		Game.Exec("key escape");
		Game.Exec("wait 1");
		Assert.Contains("PlayOnPlayOffDailogBox at (0.0, 0.0, -2.0)", Game.Show());
		// A click while the pause dialog is up throws nothing.
		Game.Exec("click 240 600");
		Assert.Equal(0, launcherScript.throwBallCounter);
		Game.Exec("click PlayOnButton");
		Game.Exec("wait 1");
		Assert.DoesNotContain("PlayOnPlayOffDailogBox at (0.0", Game.Show());
		Assert.True(launcherScript.isMouseUpEnabled);
		// BackButton brings the pause dialog back and stays in the same scene.
		Game.Exec("click BackButton");
		Game.Exec("wait 1");
		Assert.Contains("PlayOnPlayOffDailogBox at (0.0, 0.0, -2.0)", Game.Show());
		Assert.Equal("Ball_Shooter", Application.loadedLevelName);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ReloadButtonRestartsTheLevel()
	{
		var m = Play(4);
		Throw();
		Game.Exec("click ReloadBtn");
		Game.Exec("wait 3");
		// Reloading resets the throw counter and rebuilds all 23 balls.
		Assert.Equal(0, launcherScript.throwBallCounter);
		Assert.Equal(23, Balls(GameObject.Find("MainObject").GetComponent<MyScript1>()));
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void BoardFollowsTheLowestRow()
	{
		var m = Play(4);
		for (int i = 0; i < 3; i++) Throw();
		// After three throws, four rows are left, and FollowObj and the board both sit at y 2.
		Assert.Equal(4, m.avlblBallRowCount);
		Assert.Equal(2f, GameObject.Find("FollowObj").transform.position.y);
		Assert.Equal(2f, m.transform.position.y);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void EscapeAfterAWinReturnsToTheMenuWithTheStarsAndTheNextTile()
	{
		Game.Start("ALL_Game");
		Game.Exec("wait 1");
		// Clicks the menu object named "1", the first tile, which loads the shooter.
		Game.Exec("click 1");
		Game.Exec("wait 3");
		Assert.Equal("Ball_Shooter", Application.loadedLevelName);
		Throw();
		// Escape after the win goes back to the menu with the stars and progress already saved.
		Game.Exec("key escape");
		Game.Exec("wait 1");
		Assert.Equal("ALL_Game", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("1"));
		Assert.Equal(1, PlayerPrefs.GetInt("UpToLevels"));
		// On the level page: tile 1 shows three stars, tile 2 is open and glows.
		Assert.True(GameObject.Find("1").transform.GetChild(1).GetChild(2).gameObject.activeInHierarchy);
		Assert.Equal("levelTile", GameObject.Find("2").GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(GameObject.Find("2").transform.GetChild(2).gameObject.activeInHierarchy);
		Assert.Equal(0, Player.Exceptions);
	}

	// ---- the rules the jobs rest on ----

	[Fact]
	public void AStuckBallSitsOnItsGridCellAfterBouncingOffAWall()
	{
		var m = Play(4);
		Throw();
		// Read after the first throw, so it is the ball the next throw sends.
		var ball = launcherScript.throwClone;
		// Aimed at the left wall (about 124 degrees): without the bounce it would leave the board.
		Throw("90 400");
		// LaunchedBallScript keeps the cell where the last thrown ball stuck in statics.
		int row = LaunchedBallScript.rowY, col = LaunchedBallScript.colX;
		Assert.Same(ball, m.BallObject[row, col]);
		// In the board's frame (it moved up a row since): even rows from -3, odd rows from -2.5, row 0 at 6.
		Assert.Equal(new Vector3(col - (row % 2 == 0 ? 3f : 2.5f), 6 - row, 0), ball.transform.localPosition);
		// The grid holds the colour value that BallColorValue gives for the ball's name.
		Assert.Equal(BallesColorValueGetScript.BallColorValue(ball.name), m.grid[row, col]);
		// The stuck ball lies right of x -3, the position of an even row's first column.
		Assert.True(ball.transform.localPosition.x > -3f);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void MatchJoinsDiagonalNeighboursByRowParity()
	{
		// Tile 4: bands white 0-1, yellow 2-3, purple 4-5, black 6-7 over three rows.
		var m = Play(4);
		var chk = GameObject.Find("check").GetComponent<CheckingScript>();
		// The checker keeps its flag and count between calls, so both are reset before a fresh
		// search.
		chk.isMainBall = true;
		chk.count = 0;
		chk.checkSame(4, 2, 3);
		// Even row 2 reaches up to (1,2) and (1,3), odd row 1 to (0,3) and (0,4): the six yellows, no purple.
		Assert.Equal(6, chk.count);
		// The group pops once, after the whole fill.
		Assert.Single(Player.Log, l => l == "Sound: BubbleBurst on check");
		Assert.Null(m.BallObject[1, 2]);
		Assert.Equal("purple(Clone)", m.BallObject[1, 4].name);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void EachPowerTakesItsCells()
	{
		var m = Play(4);
		var powers = GameObject.Find("PowerManager");
		powers.GetComponent<AdjecentBallColorChangerPowerScript>().checkSame(4, 1, 3);
		// Recolouring around (1,3) turns these neighbours yellow, while (1,1), which is not a
		// neighbour, stays white.
		Assert.Equal(new[] { "yellow(Clone)", "yellow(Clone)", "yellow(Clone)", "yellow(Clone)" }, new[] { m.BallObject[1, 4], m.BallObject[0, 4], m.BallObject[2, 4], m.BallObject[1, 2] }.Select(b => b.name));
		Assert.Equal("white(Clone)", m.BallObject[1, 1].name);
		powers.GetComponent<AdjecentBallDestroyPowerScript>().checkSame(4, 1, 3);
		// The blast around (1,3) removes neighbours such as (0,4) and (2,3) but leaves (0,2),
		// which is not adjacent.
		Assert.Null(m.BallObject[0, 4]);
		Assert.Null(m.BallObject[2, 3]);
		Assert.NotNull(m.BallObject[0, 2]);
		powers.GetComponent<RowDestroyerPowerScript>().checkSame(1, 0, 0);
		Assert.All(Enumerable.Range(0, 8), j => Assert.Null(m.BallObject[0, j]));
		Assert.True(m.BallObject[1, 0] == null && m.grid[1, 0] == -4);
		Assert.True(LevelCompletedDailogBoxScript.isCompletedDailogOn);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void StarsFollowMovesLeftAndASavedCountOnlyRises()
	{
		Play(1);
		// The saved star count is set to 1 first, so the test can check that it rises.
		PlayerPrefs.SetInt("1", 1);
		ScoreScript.remainsMoves = 2;
		Throw();
		// With 2 moves left the win earns two stars, and the saved 1 is raised to 2.
		Assert.Equal(2, PlayerPrefs.GetInt("1"));
		Assert.DoesNotContain("Star3 at (1.0, 1.5, -2.0): sprite star", Game.Show());
		Assert.Contains("Star2 at (0.0, 1.5, -2.0): sprite star", Game.Show());
		Play(1);
		PlayerPrefs.SetInt("1", 3);
		ScoreScript.remainsMoves = 1;
		Throw();
		// With 1 move left the win earns fewer than the saved 3, and the save stays at 3.
		Assert.Equal(3, PlayerPrefs.GetInt("1"));
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void FailingNeedsBallsLeftAndAllMovesWithGiveUpMovesUsed()
	{
		var m = Play(4);
		// Uses up all moves by setting the throw counter to the move count instead of throwing.
		launcherScript.throwBallCounter = m.NoOfMoves;
		GiveUpDailogScript.giveUpMoves = 2;
		// With give-up moves still at 2, no dialog opens even though balls remain.
		LevelFailedScript.gameFailed(2, m);
		Assert.False(LevelFailedDailogBoxScript.isFailedDailogOn);
		GiveUpDailogScript.giveUpMoves = 0;
		// With give-up moves spent but a first argument of 0, still no dialog opens.
		LevelFailedScript.gameFailed(0, m);
		Assert.False(LevelFailedDailogBoxScript.isFailedDailogOn);
		LevelFailedScript.gameFailed(2, m);
		Assert.True(LevelFailedDailogBoxScript.isFailedDailogOn);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void NextAfterTheLastShooterTilePlaysTheFirstSpinnerLevel()
	{
		Play(15);
		// Sets the flag and calls onNextLevel directly, without playing tile 15 to a win.
		NextLevelScript.isNextClicked = true;
		GameObject.Find("LevelCompletedDailogBox").GetComponent<LevelCompletedDailogBoxScript>().onNextLevel();
		Game.Exec("wait 0.1");
		Assert.Equal("Ball_Spinner", Application.loadedLevelName);
		Assert.Equal(16, LevelLoader.levelNumber);
		// The spinner's own level pref starts at 0. The -1 default tells a missing key apart from
		// a saved 0.
		Assert.Equal(0, PlayerPrefs.GetInt("_levelCountPref", -1));
	}

	// ---- issue 7: the helpers placed in this scene ----

	[Fact]
	public void HudShowsFramesPerSecond()
	{
		Game.Start("Ball_Shooter");
		Game.Exec("wait 1");
		// Read after one second of play, without setting any level first.
		Assert.Contains("FPSText at (-3.5, -7.8, -3.0): text \"30.00 FPS\"", Game.Show());
	}

	[Fact]
	public void EffectsPlayAndRemoveThemselves()
	{
		Assert.Equal(0, Player.Objects().Count(g => g.name == "PlayText(Clone)"));
		var m = Play(4);
		Assert.Equal(0, Player.Objects().Count(g => g.name == "PlayText(Clone)"));
		// The pause dialog's script reports itself on right after the level starts.
		Assert.True(GameObject.Find("PlayOnPlayOffDailogBox").GetComponent<PlayOnPlayOffScript>().isDailogOn);
		// One root clone lies right of x 1, at (1.1, -4.9, -1).
		Assert.Equal(new Vector3(1.1f, -4.9f, -1), Player.Objects().Single(g => g.transform.parent == null && g.name.EndsWith("(Clone)") && g.transform.position.x > 1).transform.position);
		Game.Exec("click 240 600");
		Game.Exec("wait 0.3");
		Assert.Equal(1, Player.Objects().Count(g => g.name == "GlowTrail(Clone)"));
		Game.Exec("wait 1");
		Assert.Equal(7, Player.Objects().Count(g => g.name == "StarParticle(Clone)"));
		Assert.Equal(7, Player.Objects().Count(g => g.name == "PointText(Clone)"));
		Assert.True(AnimCompleteScript.isballAnimOver);
		var powers = GameObject.Find("PowerManager");
		// Each power is called straight on the manager, so its effect objects appear without
		// throws.
		powers.GetComponent<ColorBombPowScript>().checkSame(1, 1, 0);
		powers.GetComponent<AdjecentBallDestroyPowerScript>().checkSame(6, 0, 7);
		powers.GetComponent<RowDestroyerPowerScript>().checkSame(2, 0, 4);
		ColAnimationScript.animObjInst();
		// Each effect kind is checked once, whatever number of copies was spawned.
		Assert.Equal(new[] { "BallCut(Clone)", "BlastParticle(Clone)", "CollisionAnim(Clone)", "ThunderRow(Clone)" }, Player.Objects().Select(g => g.name).Where(n => n is "ThunderRow(Clone)" or "BallCut(Clone)" or "BlastParticle(Clone)" or "CollisionAnim(Clone)").Distinct().OrderBy(n => n));
		// The lightning steps through its textures.
		Game.Exec("wait 0.15");
		Assert.Equal("thunder_2", GameObject.Find("ThunderRow(Clone)").GetComponent<Renderer>().material.mainTexture.name);
		// By 3 s after the powers, the glow trail, stars, point texts and power effects have all
		// removed themselves.
		Game.Exec("wait 2.85");
		Assert.DoesNotContain(Player.Objects(), g => g.name is "GlowTrail(Clone)" or "StarParticle(Clone)" or "PointText(Clone)" or "ThunderRow(Clone)" or "BallCut(Clone)" or "BlastParticle(Clone)" or "CollisionAnim(Clone)");
		Assert.Same(GameObject.Find("ProgressBar").GetComponent<UISlider>(), GameObject.Find("ProgressBar").GetComponent<progressbarScript>().uSlider);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void FallBallEffectMovesTheBallByOneFrameAndTurnsItsColliderOff()
	{
		var m = Play(1);
		var ball = m.BallObject[0, 0];
		FallBallScript.initialVelocity = 30;
		FallBallScript.initialAngle = 0;
		FallBallScript.BallFallEffect(ball);
		// At a velocity of 30 and an angle of 0, one frame of 1/30 s moves the ball 30 × 1/30 = 1
		// unit right, from -3.5 to -2.5.
		Assert.Equal(-3.5f + 1, ball.transform.position.x, 3);
		Assert.False(ball.GetComponent<Collider>().enabled);
		Assert.Equal(0, Player.Exceptions);
	}
}
