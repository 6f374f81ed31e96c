/*
 * Plays the digger mode through timed input with fixed seeds and checks the ball field, the
 * launcher, the powers, the bowls, the dialogs and saved progress. The field is read from the
 * two-dimensional BallObject array on MainObject. Throws are taps at the pad's centre, timed
 * against the launcher's turn, so each scenario depends on its seed and exact waits. Changing
 * either one moves where a ball lands and every count asserted after it.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

public class DiggerTests
{
	/// <summary>
	/// The object is looked up on each use, so after a reload this refers to the new scene's field.
	/// </summary>
	static __MyScript1 Field => GameObject.Find("MainObject").GetComponent<__MyScript1>();

	static int Balls(string name = null)
	{
		int n = 0;
		// Empty cells are null. The name filter matches clone names such as "FixedBall(Clone)".
		foreach (var b in Field.BallObject) if (b != null && (name == null || b.name == name)) n++;
		return n;
	}

	static string Text(string obj) => GameObject.Find(obj).GetComponent<TextMesh>().text;

	/// <summary>Seed 3, level 1: after 6.8 s the turning launcher aims at the upper-left spoke, where a purple ball pops its group (six with itself) and cuts two loose.</summary>
	static void ThrowAtUpperLeftSpoke(string power = null)
	{
		Game.Start("Ball_Digger", 3);
		Game.Exec("wait 5");
		if (power != null) Game.Exec("click " + power);
		// The waits add up to 6.8 s without a power and 6.73 s with one before the tap at the
		// pad's centre.
		Game.Exec(power != null ? "wait 1.73" : "wait 1.8");
		Game.Exec("click 240 400");
	}

	[Fact]
	public void SavedLevelBuildsWithItsMovesAndBoards()
	{
		Game.Start("Ball_Digger");
		Game.Exec("wait 1");
		// With nothing saved, level 0 builds 56 balls, 4 of them fixed, with 14 moves.
		Assert.Equal(56, Balls());
		Assert.Equal(4, Balls("FixedBall(Clone)"));
		Assert.Equal("14", Text("MovesText"));
		Assert.Equal(14.5f, GameObject.Find("Boards").transform.position.y);
		Assert.Equal(new Vector3(-7.5f, 14.5f, -2), GameObject.Find("MovesBall").GetComponent<__DummyCloneBallObjectScript>().dummyBall.transform.position);
		Assert.True(__launcherScript.isMouseUpEnabled);
		Assert.Equal(0, Player.Exceptions);

		// Level 9, which is tile 40, builds 222 balls with 55 moves.
		PlayerPrefs.SetInt("__levelCountPref", 9);
		Player.LoadScene("Ball_Digger");
		Game.Exec("wait 1");
		Assert.Equal(222, Balls());
		Assert.Equal("55", Text("MovesText"));
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void EveryLevelHangsWholeFromItsFourFixedBalls()
	{
		for (int level = 0; level < 10; level++)
		{
			Game.Start("Ball_Digger");
			PlayerPrefs.SetInt("__levelCountPref", level);
			Player.LoadScene("Ball_Digger");
			Game.Exec("wait 0.2");
			int built = Balls();
			// unlinkCheck removes balls that no longer hang on. An unchanged count shows that
			// every ball in all ten levels connects to the four fixed balls.
			GameObject.Find("_check").GetComponent<__UnLinkedBallCheckingScript>().unlinkCheck(Field);
			Assert.Equal(built, Balls());
			Assert.Equal(4, Balls("FixedBall(Clone)"));
			Assert.Equal(0, Player.Exceptions);
		}
	}

	[Fact]
	public void OddRowsSitHalfABallToTheRight()
	{
		Game.Start("Ball_Digger");
		Game.Exec("wait 1");
		// Moving up one row raises y by 1, and an odd row adds 0.5 to x. Row 4 of column 2 sits at
		// (-6, 4) and row 3 at (-5.5, 5).
		Assert.Equal(new Vector3(-6, 4, 0), Field.BallObject[4, 2].transform.localPosition);
		Assert.Equal(new Vector3(-5.5f, 5, 0), Field.BallObject[3, 2].transform.localPosition);
	}

	[Fact]
	public void TapOnThePadThrowsAlongTheAimAndTheNextBallComesUp()
	{
		ThrowAtUpperLeftSpoke();
		// Kept before the wait so it can be compared with the next ball that comes up.
		var thrown = __launcherScript.clone;
		Game.Exec("wait 1");
		Assert.Equal(1, __launcherScript.throwBallCounter);
		Assert.NotSame(thrown, __launcherScript.clone);
		Assert.Equal(new Vector3(0, 1, 0), __launcherScript.clone.transform.position);
		// After landing, the thrown ball joins the field under MainObject on layer 8, and a fresh
		// ball waits at (0, 1, 0).
		Assert.Equal("MainObject", thrown.transform.parent.name);
		Assert.Equal(8, thrown.layer);
		Assert.Equal(2, GameObject.Find("Launcher").GetComponent<LineRenderer>().positions.Length);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void TapOffThePadThrowsNothing()
	{
		Game.Start("Ball_Digger");
		Game.Exec("wait 2");
		// Screen y 20 lies off the pad: nothing is thrown and the moves stay at 14.
		Game.Exec("click 240 20");
		Game.Exec("wait 1");
		Assert.Equal(0, __launcherScript.throwBallCounter);
		Assert.Equal("14", Text("MovesText"));
	}

	[Fact]
	public void ThreeOfAColourPopAndWhatHangsLooseFallsIntoTheBowls()
	{
		ThrowAtUpperLeftSpoke();
		Game.Exec("wait 0.7");
		Assert.Equal(1, Player.Log.Count(l => l == "Sound: BubbleBurst on _check"));
		Assert.Equal(2, Player.Objects().Count(g => g.GetComponent<__FallingEffectsScript>() != null));
		Game.Exec("wait 2");
		Assert.Equal(2, __FallBallColectScript.__bowl2ColBalls);
		// 56 balls plus the thrown one, minus 6 popped and 2 fallen, leaves 49.
		Assert.Equal(56 + 1 - 6 - 2, Balls());
		Assert.Equal(0, Player.Exceptions);
	}

	[Theory]
	[InlineData("ColorChangerPowBtn")]
	[InlineData("AdjecentBlastPowBtn")]
	[InlineData("ColorBlastPowBtn")]
	public void APowerArmedFromItsButtonActsWhereTheBallLands(string button)
	{
		ThrowAtUpperLeftSpoke(button);
		var ball = __launcherScript.clone;
		// A ball armed with a power carries two children.
		Assert.Equal(2, ball.transform.childCount);
		Game.Exec("wait 1");
		// All three power flags are cleared once the ball lands, so one arming serves one throw.
		Assert.False(__PowersBtnScript.isPowColorChanger || __PowersBtnScript.isPowAdjecentBlast || __PowersBtnScript.isPowColorBlast);
		if (button == "ColorChangerPowBtn") Assert.Equal(3, Player.Log.Count(l => l.StartsWith("After=purple(Clone)")));
		if (button == "AdjecentBlastPowBtn") Assert.Equal(54, Balls());
		if (button == "ColorBlastPowBtn") Assert.Equal(0, Balls("purple(Clone)"));
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ABowlThatCollectsMoreThanItsShareLightsItsPower()
	{
		ThrowAtUpperLeftSpoke("ColorBlastPowBtn");
		Game.Exec("wait 4");
		// These asserts pair bowl 3 with the colour changer, lit white, and bowl 2 with the
		// adjacent blast, not lit.
		Assert.True(__FallBallColectScript.__bowl3ColBalls > __PowerUpsManager.__collectedballs);
		Assert.True(__FallBallColectScript.__bowl2ColBalls <= __PowerUpsManager.__collectedballs);
		Assert.Equal(Color.white, GameObject.Find("ColorChangerPowBtn").GetComponent<SpriteRenderer>().color);
		Assert.NotEqual(Color.white, GameObject.Find("AdjecentBlastPowBtn").GetComponent<SpriteRenderer>().color);
	}

	[Fact]
	public void ScoreMovesAndProgressBarFollowThePlay()
	{
		ThrowAtUpperLeftSpoke();
		Game.Exec("wait 3");
		// The one throw drops the moves from 14 to 13.
		Assert.Equal("13", Text("MovesText"));
		Assert.Equal("60", Text("ScoreText"));
		Assert.Equal(0.3f, GameObject.Find("ProgressBar").GetComponent<UISlider>().value, 2);
		Assert.Equal(0, Player.Exceptions);
	}

	/// <summary>Seed 1, level 1 (tile 31): a colour bomb at the upper-left spoke every turn of the launcher clears the field on the sixth.</summary>
	static void BombTheFieldAway()
	{
		Game.Start("Ball_Digger", 1);
		Game.Exec("wait 2");
		Game.Exec("click ColorBlastPowBtn");
		// The first armed tap comes at 6.5 s. Each later one follows 1.5 + 4.3667 = 5.8667 s after
		// the last, with the power armed again in between.
		Game.Exec("wait 4.5");
		Game.Exec("click 240 400");
		for (int i = 0; i < 5; i++)
		{
			Game.Exec("wait 1.5");
			Game.Exec("click ColorBlastPowBtn");
			Game.Exec("wait 4.3667");
			Game.Exec("click 240 400");
		}
		Game.Exec("wait 1.5");
	}

	[Fact]
	public void ClearingTheFieldWinsWithStarsAndNextPlaysTheNextTile()
	{
		BombTheFieldAway();
		Assert.Contains("GameOver", Player.Log);
		Assert.Equal(Vector3.one, GameObject.Find("LevelCompletedDailogBox").transform.localScale);
		Assert.True(GameObject.Find("Star3").GetComponent<SpriteRenderer>().enabled);
		// Winning tile 31 saves 3 stars under "31" and raises UpToLevels to 31.
		Assert.Equal(3, PlayerPrefs.GetInt("31"));
		Assert.Equal(31, PlayerPrefs.GetInt("UpToLevels"));
		// The pad's collider is off while the dialog is open.
		Assert.False(GameObject.Find("TouchPad").GetComponent<Collider>().enabled);
		Game.Exec("click NextButton");
		Game.Exec("wait 1");
		Assert.Equal(2, Player.Log.Count(l => l == "Loaded scene Ball_Digger"));
		// Next saves level 1, which is tile 32, and that level builds 84 balls.
		Assert.Equal(1, PlayerPrefs.GetInt("__levelCountPref"));
		Assert.Equal(84, Balls());
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void EscapeFromAnOpenDialogGoesBackToTheMenuWithProgressKept()
	{
		BombTheFieldAway();
		// Escape with the win dialog open returns to the menu without losing the saved progress.
		Game.Exec("key escape");
		Assert.Equal("ALL_Game", Application.loadedLevelName);
		Assert.Equal(31, PlayerPrefs.GetInt("UpToLevels"));
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void OutOfMovesOpensTheFailedDialogAndRetryReplays()
	{
		Game.Start("Ball_Digger");
		Game.Exec("wait 2.9");
		// Fourteen taps 2.9333 s apart use up all 14 moves, and each one logs a line starting
		// "After 10".
		for (int i = 0; i < 14; i++)
		{
			Game.Exec("click 240 400");
			Game.Exec("wait 2.9333");
		}
		Assert.Equal(14, Player.Log.Count(l => l.StartsWith("After 10")));
		Assert.Equal(Vector3.one, GameObject.Find("LevelFailedDailogBox").transform.localScale);
		Assert.Equal(0, Balls());
		Game.Exec("click FailedRetryButton");
		Game.Exec("wait 1");
		Assert.Equal(2, Player.Log.Count(l => l == "Loaded scene Ball_Digger"));
		Assert.Equal(56, Balls());
		Assert.Equal("14", Text("MovesText"));
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void AStuckBallThatReachesTheBaseLoses()
	{
		// With seed 4, three throws 5.9333 s apart end the game through "Its Over", not through
		// running out of moves.
		Game.Start("Ball_Digger", 4);
		Game.Exec("wait 3.3");
		for (int i = 0; i < 3; i++)
		{
			Game.Exec("click 240 400");
			Game.Exec("wait 5.9333");
		}
		Assert.Contains("Its Over", Player.Log);
		Assert.DoesNotContain(Player.Log, l => l.StartsWith("After 10"));
		Assert.Equal(Vector3.one, GameObject.Find("LevelFailedDailogBox").transform.localScale);
		Assert.False(GameObject.Find("TouchPad").GetComponent<Collider>().enabled);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void BackButtonPausesAndPlayOnResumes()
	{
		Game.Start("Ball_Digger");
		Game.Exec("wait 2");
		Assert.Null(GameObject.Find("PlayText(Clone)"));
		Game.Exec("click BackButton");
		Game.Exec("wait 1");
		Assert.Equal(new Vector3(0, 1.5f, -2), GameObject.Find("PlayOnPlayOffDailogBox").transform.position);
		// While the pause dialog is open, a tap on the pad throws nothing.
		Game.Exec("click 240 300");
		Game.Exec("wait 1");
		Assert.Equal(0, __launcherScript.throwBallCounter);
		Game.Exec("click PlayOnButton");
		Game.Exec("wait 1");
		Game.Exec("click 240 300");
		Game.Exec("wait 0.1");
		Assert.Equal(1, __launcherScript.throwBallCounter);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void ReloadButtonRestartsTheLevel()
	{
		ThrowAtUpperLeftSpoke();
		Game.Exec("wait 1");
		// The reload rebuilds level 0 from scratch: 56 balls and 14 moves again.
		Game.Exec("click ReloadBtn");
		Game.Exec("wait 1");
		Assert.Equal(2, Player.Log.Count(l => l == "Loaded scene Ball_Digger"));
		Assert.Equal(56, Balls());
		Assert.Equal("14", Text("MovesText"));
		Assert.Equal(0, Player.Exceptions);
	}
}
