/*
 * Drives the level menu scene through scripted input lines and checks what it shows and does:
 * tiles, page scrolling, panels, coins, sharing, store links, music, clouds and screen fitting.
 * StartWith starts the menu, writes saved progress and then loads the scene again, so the tiles
 * are built from those values. Tap drags the page until a tile is on screen before clicking it.
 * Results are read from scene objects, PlayerPrefs, static fields of the game's scripts and
 * Player.Log. Most tests also assert that no exception was logged.
 */
using System;
using System.Linq;
using Facebook.Unity;
using Host;
using UnityEngine;
using Xunit;

public class AllGameTests
{
	/// <summary>
	/// The lines run in order, so a "wait" advances game time before the next press, move or key.
	/// </summary>
	static void Run(params string[] lines)
	{
		foreach (var l in lines) Game.Exec(l);
	}

	/// <summary>The menu started once, the saved progress set, then the menu loaded again.</summary>
	static void StartWith(params (string key, int v)[] prefs)
	{
		Game.Start("ALL_Game");
		// The values are written after the first start and only take effect when the scene is
		// loaded again on the next line.
		foreach (var (k, v) in prefs) PlayerPrefs.SetInt(k, v);
		Player.LoadScene("ALL_Game");
		// The short wait lets the reloaded menu build its tiles before anything is asserted.
		Run("wait 0.1");
	}

	/// <summary>
	/// GameObject.Find returns null when no active object has the name, and several asserts rely on
	/// that.
	/// </summary>
	static GameObject Obj(string name) => GameObject.Find(name);
	/// <summary>
	/// Tiles are objects named by their level number, so tile 20 is the object "20".
	/// </summary>
	static Transform Tile(int n) => Obj(n.ToString()).transform;
	static float PageY => Obj("LevelPage").transform.position.y;
	/// <summary>
	/// Matches anywhere in a line, so "Social log-in" also counts longer lines that contain it.
	/// </summary>
	static int Lines(string part) => Player.Log.Count(l => l.Contains(part));

	/// <summary>Scrolls the page by slow drags until tile n is on screen, then taps it.</summary>
	static void Tap(int n)
	{
		// Up to 12 slow drags are made while the tile is more than 4.2 units from y = 0.
		for (int i = 0; i < 12 && Math.Abs(Tile(n).position.y) > 4.2f; i++)
		{
			// Worked example: a tile at y = 10 gives d = 4, so the drag runs from screen y 560
			// down to 240. At the 2 units per 160 pixels shown in the scroll test, that moves the
			// page 4 units. The "wait 0.4" before release keeps it a slow drag, not a fling.
			float d = Math.Clamp(Tile(n).position.y, -4, 4);
			Run("down 240 " + (400 + 40 * d), "move 240 " + (400 - 40 * d), "wait 0.4", "up 240 " + (400 - 40 * d));
		}
		Run("click " + n);
	}

	/// <summary>
	/// Child 1 of a tile holds the three star objects, and a star counts as shown only when it is
	/// active.
	/// </summary>
	static bool[] Stars(int n) => Enumerable.Range(0, 3).Select(i => Tile(n).GetChild(1).GetChild(i).gameObject.activeInHierarchy).ToArray();

	[Fact]
	public void TilesShowNumberLockStarsAndGlowFromProgress()
	{
		// Progress up to level 3 with 3, 2 and 1 stars; tile 4 is the first one past the saved
		// progress.
		StartWith(("UpToLevels", 3), ("1", 3), ("2", 2), ("3", 1));
		Assert.Equal(new[] { true, true, true }, Stars(1));
		Assert.Equal(new[] { true, true, false }, Stars(2));
		Assert.Equal(new[] { true, false, false }, Stars(3));
		Assert.Equal(new[] { false, false, false }, Stars(4));
		Assert.Equal("4", Tile(4).GetChild(0).GetComponent<TextMesh>().text);
		Assert.Equal("levelTile", Tile(4).GetComponent<SpriteRenderer>().sprite.name);
		// Child 2 is lit on tile 4, the first tile after UpToLevels, and not on tile 3, which is
		// already played.
		Assert.True(Tile(4).GetChild(2).gameObject.activeInHierarchy);
		Assert.False(Tile(3).GetChild(2).gameObject.activeInHierarchy);
		Assert.Equal("levelLocked", Tile(5).GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(Tile(5).GetChild(0).gameObject.activeInHierarchy);
		// A locked tile has its number hidden and its collider off, so it cannot be tapped.
		Assert.False(Tile(5).GetComponent<Collider>().enabled);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void StarsAloneUnlockAndLevelOneIsAlwaysOpen()
	{
		// Only a star count for level 7 is saved, with no UpToLevels. That alone opens tile 7 but
		// not tile 6.
		StartWith(("7", 2));
		Assert.Equal("levelTile", Tile(7).GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(new[] { true, true, false }, Stars(7));
		// Tile 1 is open and lit with nothing saved.
		Assert.True(Tile(1).GetComponent<Collider>().enabled);
		Assert.True(Tile(1).GetChild(2).gameObject.activeInHierarchy);
		Assert.Equal("levelLocked", Tile(6).GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void TappingUnlockedTileLoadsItsModeWithLevelSaved()
	{
		StartWith(("UpToLevels", 40));
		Tap(20);
		Assert.Equal("Ball_Spinner", Application.loadedLevelName);
		// Tile 20 is the fifth tile of the 16–30 block, so Ball_Spinner gets level 4 (20 - 16).
		// LevelLoader.levelNumber keeps the tile number itself.
		Assert.Equal(4, PlayerPrefs.GetInt("_levelCountPref"));
		Assert.Equal(4, _MyScript1.levelCount);
		Assert.Equal(20, LevelLoader.levelNumber);
		Assert.Equal(0, Player.Exceptions);
	}

	/// <summary>
	/// Tiles map in blocks of 15, 15 and 10 to three scenes, each with its own pref key. The saved
	/// level is the tile minus the block's first tile, for example 40 - 31 = 9.
	/// </summary>
	[Theory]
	[InlineData(1, "Ball_Shooter", "levelCountPref", 0)]
	[InlineData(15, "Ball_Shooter", "levelCountPref", 14)]
	[InlineData(16, "Ball_Spinner", "_levelCountPref", 0)]
	[InlineData(30, "Ball_Spinner", "_levelCountPref", 14)]
	[InlineData(31, "Ball_Digger", "__levelCountPref", 0)]
	[InlineData(40, "Ball_Digger", "__levelCountPref", 9)]
	public void EachBlockMapsTilesToModeLevels(int tile, string scene, string key, int saved)
	{
		StartWith(("UpToLevels", 40));
		Tap(tile);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(saved, PlayerPrefs.GetInt(key));
	}

	[Fact]
	public void LockedTileOrDragOnTileLoadsNothing()
	{
		Game.Start("ALL_Game");
		// "click 2" taps a locked tile. "down 1" presses on tile 1, then the release at another
		// point makes it a drag; neither may load a game scene.
		Run("wait 0.1", "click 2", "down 1", "move 240 190", "up 240 190", "wait 0.1");
		Assert.Equal(0, Lines("Loaded scene Ball_"));
		Assert.Equal("ALL_Game", Application.loadedLevelName);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void PageScrollsFlingsAndBackReloadsMenu()
	{
		Game.Start("ALL_Game");
		Run("wait 0.1");
		// With nothing saved the page starts at y 20; with forty levels unlocked it starts at 0.
		Assert.Equal(20, PageY, 3);
		// A held 160-pixel drag moves the page exactly 2 units, from 20 to 18.
		Run("down 240 400", "move 240 240", "wait 0.5", "up 240 240", "wait 1");
		Assert.Equal(18, PageY, 2);
		// The same drag without the wait is a swipe, and the page keeps moving well past the 2
		// units.
		Run("down 240 400", "move 240 240", "up 240 240", "wait 1");
		Assert.True(PageY < 15.5f, "a quick swipe flings the page on: " + PageY);
		// A press while a fling still runs holds the page where it is.
		Run("down 240 240", "move 240 400", "up 240 400", "wait 0.1", "down 240 240");
		float held = PageY;
		Run("wait 0.3");
		Assert.Equal(held, PageY, 3);
		Run("up 240 240");
		// Escape in the menu loads the menu again, giving the second "Loaded scene ALL_Game" line,
		// and the page returns to 20.
		Run("key escape", "wait 0.1");
		Assert.Equal(2, Lines("Loaded scene ALL_Game"));
		Assert.Equal(20, PageY, 3);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void PageStaysWithinItsBounds()
	{
		StartWith(("UpToLevels", 40));
		Assert.Equal(0, PageY, 3);
		// Six 320-pixel drags would move the page 24 units, to -24, but it stops at -16. Twelve
		// drags back stop it at 20.
		for (int i = 0; i < 6; i++) Run("down 240 560", "move 240 240", "wait 0.4", "up 240 240");
		Assert.Equal(-16, PageY, 3);
		for (int i = 0; i < 12; i++) Run("down 240 240", "move 240 560", "wait 0.4", "up 240 560");
		Assert.Equal(20, PageY, 3);
	}

	[Fact]
	public void FirstStartGrantsCoinsAndDailyBonusAddsAfterADay()
	{
		Game.Start("ALL_Game");
		Run("wait 0.1");
		// A first start shows 100 coins.
		Assert.Equal("100", Obj("CoinsLabel").GetComponent<UILabel>().text);
		Run("key escape", "wait 0.1");
		Assert.Equal(100, CoinsCollectScript.coinsInt);
		// "sysString" holds a time as DateTime.ToBinary text. A value 25 hours back earns a
		// 100-coin bonus on the next load, so the label reads 200 and "firstTimeCoin" stores 200.
		PlayerPrefs.SetString("sysString", DateTime.Now.AddHours(-25).ToBinary().ToString());
		Run("key escape", "wait 0.1");
		Assert.Equal("200", Obj("CoinsLabel").GetComponent<UILabel>().text);
		Assert.Equal(200, PlayerPrefs.GetInt("firstTimeCoin"));
		Assert.Equal("BonusTrig", Obj("TodayBonus").GetComponent<Animator>().lastTrigger);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void NoBonusWithinADay()
	{
		Game.Start("ALL_Game");
		// At 23.9 hours no bonus is paid and no animator trigger is set.
		PlayerPrefs.SetString("sysString", DateTime.Now.AddHours(-23.9).ToBinary().ToString());
		Run("key escape", "wait 0.1");
		Assert.Equal(100, CoinsCollectScript.coinsInt);
		Assert.Null(Obj("TodayBonus").GetComponent<Animator>().lastTrigger);
	}

	[Fact]
	public void RightPanelOpensClosesLeftAndShowsAboutDialog()
	{
		Game.Start("ALL_Game");
		Run("wait 0.1", "click LeftArrow", "wait 1");
		Assert.True(Obj("LeftPanel").GetComponent<LeftPanelScript>().isLeftPanelOpen);
		Run("click RightArrow", "wait 1");
		Assert.False(Obj("LeftPanel").GetComponent<LeftPanelScript>().isLeftPanelOpen);
		// Opening the right panel sends the left one back to -128, while the right one sits at
		// 140.
		Assert.Equal(-128, Obj("LeftPanel").transform.localPosition.x, 0);
		Assert.Equal(140, Obj("RightPanel").transform.localPosition.x, 0);
		Assert.Equal("leftarrowBtn", Obj("RightArrow").GetComponent<UISprite>().spriteName);
		Run("click AboutBtn", "wait 0.1");
		Assert.Equal("aboutDailog", Obj("Dailog").GetComponent<UISprite>().spriteName);
		// The About dialog has no rate button, and its OK button sits at (170, -100).
		Assert.Null(Obj("DailogRateBtn"));
		Assert.Equal(new Vector3(170, -100, 0), Obj("OkBtn").transform.localPosition);
		// Each of the two service buttons logs exactly one call.
		Run("click OkBtn", "wait 0.1", "click LeaderboardBtn", "click AchievementBtn");
		Assert.Null(Obj("Dailog"));
		Assert.Equal(1, Lines("GoogleService: leaderboard"));
		Assert.Equal(1, Lines("GoogleService: achievements"));
		// The second RightArrow click closes the panel to 208, and About then opens no dialog.
		Run("click RightArrow", "wait 1", "click AboutBtn", "wait 0.1");
		Assert.Equal(208, Obj("RightPanel").transform.localPosition.x, 0);
		Assert.Null(Obj("Dailog"));
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void LeftPanelClosesRightPanel()
	{
		Game.Start("ALL_Game");
		Run("wait 0.1", "click RightArrow", "wait 1", "click LeftArrow", "wait 1");
		Assert.False(Obj("RightPanel").GetComponent<RightPanelScript>().isRightPanelOpen);
		// The left panel opens to -60, and the right panel closes.
		Assert.Equal(-60, Obj("LeftPanel").transform.localPosition.x, 0);
		Assert.Equal("rightarrowBtn", Obj("LeftArrow").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void SoundSwitchSilencesAndRestoresSounds()
	{
		Game.Start("ALL_Game");
		Run("wait 0.1", "click LeftArrow", "wait 1", "click SoundBtn", "wait 0.1");
		Assert.False(LeftPanelScript.isSoundOn);
		Assert.Equal("soundOffBtn", Obj("SoundBtn").GetComponent<UISprite>().spriteName);
		// FB.NextResult is what the next Facebook call reports. A PostId with no error is a
		// completed share.
		FB.NextResult = new Result { Cancelled = false, PostId = "1" };
		Run("click ShareBtn", "wait 0.1");
		// The share made with sound off still pays, but no coin sound is logged.
		Assert.Equal(0, Lines("Sound: coinCollect"));
		Run("click SoundBtn", "wait 0.1");
		FB.NextResult = new Result { Cancelled = false, PostId = "2" };
		Run("click ShareBtn", "wait 0.1");
		Assert.True(LeftPanelScript.isSoundOn);
		Assert.Equal(1, Lines("Sound: coinCollect"));
		// 100 at start plus 100 for each of the two shares gives 300.
		Assert.Equal(300, CoinsCollectScript.coinsInt);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void RateItAndMoreGamesOpenTheirAddresses()
	{
		Game.Start("ALL_Game");
		Run("wait 0.1", "click RightArrow", "wait 1", "click RateItBtn", "click MoreGamesBtn");
		// On the default platform, Rate It opens the store page for the bundle id and More Games
		// opens the developer page.
		Assert.Equal(1, Lines("OpenURL: https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier));
		Assert.Equal(1, Lines("OpenURL: https://play.google.com/store/apps/developer?id="));
		// Windows Store and iPhone builds open their own store's address.
		var rate = Obj("RateAndMoreGames").GetComponent<RateAndMoreGamesScript>();
		rate.windowsMoreGAmesUrl = "https://windows.example/more";
		rate.iosMoreGamesUrl = "https://ios.example/more";
		// Switching Application.platform changes which configured address More Games opens.
		// Skip(2) passes over the two store openings above.
		Application.platform = RuntimePlatform.MetroPlayerX86;
		Run("click MoreGamesBtn");
		Application.platform = RuntimePlatform.IPhonePlayer;
		Run("click MoreGamesBtn");
		Assert.Equal(new[] { "OpenURL: https://windows.example/more", "OpenURL: https://ios.example/more" }, Player.Log.Where(l => l.StartsWith("OpenURL")).Skip(2));
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void OtherStoresOpenThePortalAndUnlistedPlatformsNothing()
	{
		Game.Start("ALL_Game");
		// With isGoogle off, both buttons open the same portal address.
		Obj("RateAndMoreGames").GetComponent<RateAndMoreGamesScript>().isGoogle = false;
		Run("wait 0.1", "click RightArrow", "wait 1", "click RateItBtn", "click MoreGamesBtn");
		Assert.Equal(2, Lines("OpenURL: http://www.games-portal.example/wap/index.aspx?Cid=0"));
		// On WindowsPlayer, Rate It opens nothing, so the count stays at 2.
		Application.platform = RuntimePlatform.WindowsPlayer;
		Run("click RateItBtn");
		Assert.Equal(2, Lines("OpenURL"));
	}

	[Fact]
	public void FacebookConnectsLikesAndRewardsOnlySuccess()
	{
		Game.Start("ALL_Game");
		// The first click logs in and turns the button's sprite to "FbLike". The second click
		// likes, with no second log-in.
		Run("wait 0.1", "click RightArrow", "wait 1", "click FacebookBtn", "wait 0.1");
		Assert.Equal(1, Lines("Social log-in: FACEBOOK"));
		Assert.Equal("FbLike", Obj("FacebookBtn").GetComponent<UISprite>().spriteName);
		Run("click FacebookBtn", "wait 0.1");
		Assert.Equal(1, Lines("Social like: FACEBOOK"));
		Assert.Equal(1, Lines("Social log-in"));
		Run("click LeftArrow", "wait 1", "click ShareBtn", "wait 0.1");
		// A result with an error pays nothing; the coins stay at 100.
		FB.NextResult = new Result { Cancelled = false, Error = "network" };
		Run("click InviteBtn", "wait 0.1");
		Assert.Equal(100, CoinsCollectScript.coinsInt);
		FB.NextResult = new Result { Cancelled = false };
		Run("click ShareBtn", "wait 0.1");
		FB.NextResult = new Result { Cancelled = false, RequestID = "7" };
		Run("click InviteBtn", "wait 0.1");
		// A clean share and an invite with a RequestID each add 100, so the coins go from 100 to
		// 300. The two log lines per call show that every click made its call, whatever the
		// result.
		Assert.Equal(300, CoinsCollectScript.coinsInt);
		Assert.Equal(300, PlayerPrefs.GetInt("firstTimeCoin"));
		Assert.Equal(2, Lines("Facebook: FeedShare"));
		Assert.Equal(2, Lines("Facebook: AppRequest"));
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void OneMusicObjectPlaysOnAcrossLoads()
	{
		Game.Start("ALL_Game");
		Run("wait 0.1");
		var music = Obj("MusicObj");
		Run("key escape", "wait 0.1");
		// Reloading the menu keeps one music object, the same instance, still playing.
		Assert.Single(Player.Objects(), g => g.name == "MusicObj");
		Assert.Same(music, Obj("MusicObj"));
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		Run("click 1");
		Assert.Equal("Ball_Shooter", Application.loadedLevelName);
		// After three seconds of play, two escapes return to the menu.
		Run("wait 3", "key escape", "wait 1", "key escape", "wait 0.1");
		Assert.Equal("ALL_Game", Application.loadedLevelName);
		Assert.Single(Player.Objects(), g => g.name == "MusicObj");
		Assert.Same(music, Obj("MusicObj"));
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, Player.Exceptions);
	}

	[Fact]
	public void CloudsDriftAndLeaveOrWrap()
	{
		Game.Start("ALL_Game");
		Run("wait 1");
		// Within a second three clouds are spawned, all left of x 14.
		var first = Player.Objects().Where(g => g.name == "Cloud(Clone)").ToList();
		Assert.Equal(3, first.Count);
		Assert.All(first, c => Assert.True(c.transform.position.x < 14));
		float x = Obj("MenuCloud1").transform.position.x;
		Run("wait 1");
		Assert.True(Obj("MenuCloud1").transform.position.x < x);
		// A cloud pushed just past local x -4999.9 reappears between 4900 and 6000.
		Obj("MenuCloud1").transform.localPosition = new Vector3(-4999.9f, 300, 0);
		Run("wait 0.5");
		Assert.InRange(Obj("MenuCloud1").transform.localPosition.x, 4900, 6000);
		Run("wait 60");
		// Destroyed Unity objects compare equal to null, so every first cloud has been destroyed
		// within 60 seconds.
		Assert.All(first, c => Assert.True(c == null));
		Assert.DoesNotContain(Player.Objects(), g => g.name.StartsWith("NGUI_Cloude"));
		Assert.Equal(0, Player.Exceptions);
	}

	// Issue 7, job 6: the background, the panels' anchors and the page's viewport camera fit the screen.
	[Fact]
	public void BackgroundPanelsAndViewportFitTheScreen()
	{
		Game.Start("ALL_Game");
		// The width is changed before the reload, so the fit is computed when the scene loads.
		Screen.width = 600;
		Run("key escape", "wait 0.1");
		// The scale 1.25 equals 600 / 480.
		Assert.Equal(new Vector3(1.25f, 1.25f, 1), Obj("Background").transform.localScale);
		Assert.Equal(-2.75f, Obj("LeftAnchor").transform.position.x, 3);
		Assert.Equal(1.75f, Obj("RightAnchor").transform.position.x, 3);
		var cam = Obj("PageCamera").GetComponent<Camera>();
		Assert.Equal(0.9f, cam.rect.height, 3);
		Assert.Equal(4.5f, cam.orthographicSize, 3);
		Assert.Equal(0, Player.Exceptions);
	}
}
