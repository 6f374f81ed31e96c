/*
 * Builds the main menu into a fresh scene. A camera and background sit behind a scrolling page of
 * 40 level tiles, with NGUI widgets under a root scaled from pixels to world units. Side panels
 * and a hidden dialog carry buttons whose On Click targets are scripts made earlier in the method,
 * so each script must be added before any Button that names it. A second camera shows the level
 * page below the top bar.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>Where tile n (1..40) sits on the level page: a zigzag path going up.</summary>
		public static Vector3 TileSpot(int n)
		{
			// x steps 0, 0.9, 0, -0.9 over each four tiles, and y climbs 1.1 per tile from -23. n
			// = 1 gives (0, -23), n = 2 gives (0.9, -21.9), and n = 40 gives index 39 % 4 = 3, so
			// (-0.9, 19.9). An n below 1 gives a negative index and throws.
			int[] zig = { 0, 1, 0, -1 };
			return new Vector3(0.9f * zig[(n - 1) % 4], -23f + (n - 1) * 1.1f, 0);
		}

		/// <summary>The main menu: the level page (tiles 1..40), coins, daily bonus, left and right panels,
		/// the shared dialog, Facebook, music and clouds. World units: the screen is 6 x 10 around the
		/// origin; NGUI widgets sit under "UI Root" in pixels (1 px = 0.0125 units).</summary>
		static void AllGame()
		{
			// Built first and tagged MainCamera by the kit, so Camera.main lookups such as
			// Game.Point find it.
			MainCamera();

			// ---- behind everything: the background and the drifting clouds ----
			var bg = Obj("Background", null, 0, 0, 5);
			Sprite(bg, "menuBg", 8, 8);
			Add<AutoStretchSprite>(bg);

			// A prefab, so it stays out of the scene and is the spawner's only cloud.
			var cloud = Prefab("Cloud");
			Sprite(cloud, "cloud", 2, 1);
			Add<Rigidbody>(cloud, r => r.useGravity = false);
			Add<CloudDestroyScript>(cloud);
			var spawner = Obj("CloudSpawner", null, 0, 1, 2);
			// All three speeds are the same, so each cloud the spawner makes moves at speed 1.
			Add<CloudMovingScript>(spawner, c => { c.clouds = new List<GameObject> { cloud }; c.speed1 = c.speed2 = c.speed3 = 1; c.delay = 8; });

			// ---- the level page: 40 tiles, scrolled by drag and fling ----
			var page = Obj("LevelPage");
			// The page moves only through its rigidbody without gravity or rotation, and
			// LevelPageSlide keeps it between -16 and 20.
			Add<Rigidbody>(page, r => { r.useGravity = false; r.freezeRotation = true; });
			Add<LevelPageSlide>(page, s => { s.topPoint = -16; s.bottomPoint = 20; });
			Add<LevelManager>(page);
			Add<StarUpdateForLevelPagesScript>(page);

			var ui = Obj("UI Root", null, 0, 0, -2);
			// One pixel is 0.0125 units, so a child at (0, 360) such as Coins sits 4.5 units up,
			// at world z -2 from the root.
			ui.transform.localScale = new Vector3(0.0125f, 0.0125f, 0.0125f);
			var loading = Obj("LoadingBg", ui.transform);
			Add<UISprite>(loading, s => s.spriteName = "loadingBg");

			// One blank sprite is shared by the LevelLoaders of all 40 tiles.
			var locked = UnityEngine.Sprite.Blank("levelLocked", 0.8f, 0.8f);
			for (int n = 1; n <= 40; n++)
			{
				Vector3 p = TileSpot(n);
				// Each tile is named by its number, "1" to "40", and is a child of the page, so it
				// scrolls with it.
				var tile = Obj(n.ToString(), page.transform, p.x, p.y, p.z);
				Sprite(tile, "levelTile", 0.8f, 0.8f);
				Box(tile, 0.8f, 0.8f);
				// Children in LevelLoader's order: 0 number text, 1 star holder with three stars, 2 glow.
				var num = Child(tile, "Number");
				Add<TextMesh>(num);
				Add<LevelNumberTextScript>(num);
				var stars = Child(tile, "Stars", 0, -0.3f);
				// The three stars sit at x -0.25, 0 and 0.25 inside the holder, which is 0.3 below
				// the tile.
				for (int s = 0; s < 3; s++) Sprite(Child(stars, "Star" + (s + 1), -0.25f + 0.25f * s), "star", 0.2f, 0.2f);
				// z 0.1 puts the glow slightly farther from the camera than the tile.
				Sprite(Child(tile, "Glow", 0, 0, 0.1f), "glow", 1, 1);
				// All tiles get the same values. The loading background must be built before this
				// loop, because every tile holds a reference to it.
				Add<LevelLoader>(tile, l => { l.LevelIncFactor = 40; l.shooterFact = 0; l.spinnerFact = 15; l.diggerFact = 30; l.lockedSprite = locked; l.LoadingBg = loading; });
			}

			// ---- the menu's NGUI widgets ----
			var services = Obj("RateAndMoreGames");
			// Made here so the dialog's and the right panel's rate buttons can point at it later.
			var rate = Add<RateAndMoreGamesScript>(services, r => { r.isGoogle = true; r.androidMoreGamesUrl = "https://play.google.com/store/apps/developer?id=BubbleGames"; });
			Add<ViMAPSNPScript>(Obj("ViMAPSNPPrefab"));
			var music = Obj("MusicObj");
			var tune = Audio(music, "menuMusic");
			tune.loop = tune.playOnAwake = true;
			Add<MusicObjScript>(music);

			var coins = Obj("Coins", ui.transform, 0, 360);
			Add<UISprite>(coins, s => s.spriteName = "coinBar");
			Add<CoinsCollectScript>(coins);
			Add<CoinManagementScript>(coins);
			// 20 px right of the coin bar, 0.25 units.
			Add<UILabel>(Obj("CoinsLabel", coins.transform, 20, 0));
			var bonus = Obj("TodayBonus", ui.transform, 0, 280);
			Add<UISprite>(bonus, s => s.spriteName = "dailyBonus");
			Anim(bonus);
			Add<TodayBonus>(bonus);

			var menuClouds = Obj("MenuClouds", ui.transform);
			var ngCloud = Prefab("NGUI_Cloude");
			Add<UISprite>(ngCloud, s => s.spriteName = "cloud");
			Add<CloudeMovementInMainMenuPageScript>(ngCloud);
			Add<CloudInstanceiateScript>(menuClouds, c => c.NGUI_Cloude = ngCloud);
			for (int i = 0; i < 2; i++)
			{
				// i = 0 is at (-120, 300) and i = 1 at (140, 200) in pixels.
				var c = Obj("MenuCloud" + (i + 1), menuClouds.transform, -120 + 260 * i, 300 - 100 * i);
				Add<UISprite>(c, s => s.spriteName = "cloud");
				Add<CloudeMovementInMainMenuPageScript>(c);
			}

			// The panels hang from anchors that Front_Panel_Script pins to the screen's edges.
			var leftAnchor = Obj("LeftAnchor", ui.transform, -160, 0);
			var rightAnchor = Obj("RightAnchor", ui.transform, 80, 0);
			// The script goes on the UI root, with the two anchors as the panels it moves.
			Add<Front_Panel_Script>(ui.gameObject, f => { f.leftPanel = leftAnchor; f.rightPanel = rightAnchor; });

			var dialog = Obj("Dailog", ui.transform, 0, -200);
			var dialogSprite = Add<UISprite>(dialog, s => s.spriteName = "rateDailog");
			var dialogRate = Obj("DailogRateBtn", dialog.transform, -170, -60);
			Button(dialogRate, "rateBtn", 100, 60, (rate, "onRateItClick"));
			var ok = Obj("OkBtn", dialog.transform, 170, -60);
			// Hiding after the children are built keeps the whole dialog out of view. OkBtn's
			// handler is added later, once LeftPanelScript exists.
			dialog.SetActive(false);

			var left = Obj("LeftPanel", leftAnchor.transform, -128, 0);
			var right = Obj("RightPanel", rightAnchor.transform, 208, 0);
			var share = Add<FbNativeShareInvite>(left, f => { f.fbImageUrl = "https://example.com/bubble-icon.png"; f.gameLinkCaption = "Bubble Shooter"; f.gameLinkDescrp = "Pop the bubbles!"; f.gameInviteText = "Come and pop bubbles with me"; f.coinCollectAudio = new AudioClip("coinCollect"); });
			Audio(left);
			// The left panel holds the right panel and the dialog's pieces. okBtnPos (170, -100)
			// differs from OkBtn's built spot (170, -60).
			var lp = Add<LeftPanelScript>(left, l => { l.finalXPos = -60; l.speed = 0.2f; l.rightPanelObj = right; l.dailogSprite = dialogSprite; l.rateBtnObj = dialogRate; l.okBtnObj = ok; l.okBtnPos = new Vector3(170, -100, 0); });
			Button(ok, "okBtn", 100, 60, (lp, "onOkClick"));
			Button(Obj("SoundBtn", left.transform, 0, 90), "soundOnBtn", 64, 64, (lp, "onSoundClick"));
			Button(Obj("ShareBtn", left.transform, 0, 0), "shareBtn", 64, 64, (share, "onShareClick"));
			Button(Obj("InviteBtn", left.transform, 0, -90), "inviteBtn", 64, 64, (share, "onInviteClick"));
			var leftArrow = Obj("LeftArrow", left.transform, 70, 0);
			var leftPressed = Add<BtnpressedScript>(leftArrow);
			// Two handlers run on click, in this order: the panel's onLeftClick, then OnPressed.
			Button(leftArrow, "leftarrowBtn", 50, 80, (lp, "onLeftClick"), (leftPressed, "OnPressed"));

			var rp = Add<RightPanelScript>(right, r => { r.finalXPos = 140; r.speed = 0.2f; r.leftPanelObj = left; });
			// Children in RightPanelScript's order: 0 rate, 1 about, 2 more games, 3 Facebook, 4 arrow.
			Button(Obj("RateItBtn", right.transform, 0, 135), "rateBtn", 64, 64, (rate, "onRateItClick"));
			Button(Obj("AboutBtn", right.transform, 0, 45), "aboutBtn", 64, 64, (rp, "onAboutGamesClick"));
			Button(Obj("MoreGamesBtn", right.transform, 0, -45), "moreGamesBtn", 64, 64, (rate, "onMoreGamesClick"));
			var fb = Obj("FacebookBtn", right.transform, 0, -135);
			var fbScript = Add<Fb_Script>(fb);
			Button(fb, "FbConnect", 64, 64, (fbScript, "onFbConnectClick"));
			var rightArrow = Obj("RightArrow", right.transform, -70, 0);
			var rightPressed = Add<BtnpressedScript>(rightArrow);
			Button(rightArrow, "rightarrowBtn", 50, 80, (rp, "onRightClick"), (rightPressed, "OnPressed"));

			// Top corners: ±190 and 360 px are ±2.375 and 4.5 units.
			Button(Obj("LeaderboardBtn", ui.transform, -190, 360), "leaderboardBtn", 70, 70, (rp, "onLeaderBoardClick"));
			Button(Obj("AchievementBtn", ui.transform, 190, 360), "achievementBtn", 70, 70, (rp, "onAchievementClick"));

			// The level page's viewport camera: the screen below the top bar.
			var pageCam = Obj("PageCamera", null, 0, 0, -10);
			Add<Camera>(pageCam, c => c.orthographic = true);
			// The corners come to world (-3, 4) and (3, -5): -240, 320 and 240, -400 px times
			// 0.0125. That is the full 6 x 10 screen less the top unit.
			Add<UIViewport>(pageCam, v => { v.topLeft = Obj("PageTopLeft", ui.transform, -240, 320).transform; v.bottomRight = Obj("PageBottomRight", ui.transform, 240, -400).transform; v.fullSize = 5; });
		}
	}
}
