// Ball_Spinner: the spinner mode. A cluster of balls around a fixed centre (MainObject) that turns
// when hit, the launcher below it, side walls with limits, side volleys, bowls for falling balls
// and the power buttons. World units: the camera shows x -6..6, y -10..10.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void Spinner()
		{
			MainCamera(10);
			// Started on its own (not from a tile of the level pages), the scene plays as the tile of the
			// saved spinner level would: 15 spinner tiles follow the shooter's in each block of 40 (LevelLoader).
			if (LevelLoader.levelNumber == 0)
			{
				int level = PlayerPrefs.GetInt("_levelCountPref");
				LevelLoader.levelNumber = 40 * (level / 15) + 15 + level % 15 + 1;
			}
			// The project's layer matrix: falling balls (12) pass the cluster, limits and launcher
			// balls (8) and the buttons (5); side volleys (10) fly in over the walls (9).
			Physics.IgnoreLayerCollision(12, 8);
			Physics.IgnoreLayerCollision(12, 5);
			Physics.IgnoreLayerCollision(10, 9);
			Resources.Assets["BubbleAdd"] = new AudioClip("BubbleAdd");

			List<GameObject> balls = SpinnerBalls();
			var main = Obj("MainObject", null, 0, 3);
			var follow = Obj("FollowObj", null, 0, 3);

			// The power buttons: children of PowerManager in the order PlayOnPlayOffScript reads them.
			var power = Obj("PowerManager", null, 0, -7.6f);
			var rowClear = SpinnerPowerButton(power, "RowClearPowBtn", 1.8f);
			var colChanger = SpinnerPowerButton(power, "ColorChangerPowBtn", 3.0f);
			var adjBlast = SpinnerPowerButton(power, "AdjecentBlastPowBtn", 4.2f);
			var colBlast = SpinnerPowerButton(power, "ColorBlastPowBtn", 5.4f);
			var exchanger = Obj("ExchangeBall", null, -3, -8);
			exchanger.layer = 5;
			Sprite(exchanger, "exchange", 1.6f, 1.6f);
			Box(exchanger, 1.6f, 1.6f);
			Add<_BallExchangeButtonScript>(exchanger, e => { e.speedFact = 0.05f; e.colChangerPow = colChanger; e.colBlastPow = colBlast; e.adjBlastPow = adjBlast; });

			// The shared dialogs; their play banner starts the level (its clip lets the pause dialog open).
			var girl = Obj("Girl", null, -5, -7);
			Sprite(girl, "girl", 1.2f, 2);
			Anim(girl);
			var d = SharedDialogs(girl);
			d.Pause.powersManagerObj = power;
			d.Pause.exchangerObj = exchanger;
			d.BackButton.layer = 5;
			MenuOnBack<btnScript>(d);
			Add<_MyScript1>(main, m =>
			{
				m.LevelDataTextFile = Levels("SpinnerLevels.txt");
				m.Colorballs = balls;
				m.topYpos = 8;
				m.RowEven = 16;
				m.RowOdd = 17;
				m.topBarObj = SpinnerTopBar();
				m.powerMangerObj = power;
				m.exchangerObj = exchanger;
				m.playText = d.PlayText;
			});
			Add<_SlideScript>(main, s => s.fraction = 0.083f);
			Add<_MainUpAndDownClassScript>(main, s => { s.followObject = follow; s.speed = 0.25f; });

			var check = Obj("check");
			Add<_CheckingScript>(check, c => { c.starParticle = SpinnerStarParticle(); c.Ten_PointObj = PointText("TenPoint", "+10"); });
			Add<_UnLinkedBallCheckingScript>(check);
			Add<ColorBombPowerScript>(check);
			Audio(check, "BallsBurst");

			Add<_PowerUpsManager>(power, p => { p.RowClearPower = rowClear; p.ColorChangerPower = colChanger; p.ColorBlastPower = colBlast; p.AdjecentClearPower = adjBlast; });
			Add<_RowDestroyerPowerScript>(power, p => p.effectPartObj = SpinnerEffect("RowBlastEffect"));
			Add<_AdjecentBallDestroyPowerScript>(power, p => p.effectPartObj = SpinnerEffect("AdjecentBlastEffect"));
			Add<_AdjecentBallColorChangerPowerScript>(power, p => p.effectPartObj = SpinnerEffect("ColorChangeEffect"));
			Add<_ColorBombPowScript>(power, p => p.effectPartObj = SpinnerEffect("ColorBombEffect"));

			// Score and moves in the top bar, and the progress bar under them.
			var progress = Obj("ProgressBar", null, 0, 8.4f);
			Add<UISprite>(progress, s => s.spriteName = "progress_bar");
			Add<UISlider>(progress);
			var score = Obj("Score", null, 0, 9.3f);
			Add<TextMesh>(Obj("MovesText", score.transform, -3.5f));
			Add<TextMesh>(Obj("PointsText", score.transform, 3));
			Add<_ScoreScript>(score, s => { s.scoreObj = progress; s.speedFact = 0.02f; });

			// The launcher, the aim line, the switch path of the waiting ball.
			var path = Obj("Ball_path", null, 0, -6.7f);
			Sprite(path, "ball_path", 0.3f, 8);
			var holder = Obj("BallHolder", null, 0, -6.7f);
			Sprite(holder, "launcher_base", 1.4f, 1.4f);
			var launcher = Obj("Launcher", null, 0, -6.7f);
			Sprite(launcher, "launcher_arrow", 0.4f, 2);
			Add<LineRenderer>(launcher);
			Add<_launcherScript>(launcher, l => { l.ball = holder; l.GirlObj = girl; l.Ball_path = path; l.fraction = 0.05f; });
			Add<_testScript>(launcher);
			Audio(launcher, "Throw");
			Add<iTweenPath>(Obj("SwitchPath"), p =>
			{
				p.pathName = "SwitchPath";
				p.nodes.AddRange(new[] { new Vector3(-3, -8, 1), new Vector3(-1.8f, -8.2f, 0.5f), new Vector3(0, -6.7f, 0) });
			});
			Add<_DummyCloneBallObjectScript>(Obj("GirlBall", null, -4.3f, -6.4f));

			SpinnerWalls();
			SpinnerBowls(new[] { rowClear, colChanger, adjBlast, colBlast }, exchanger);

			// Side volleys: thrown from the left, top and right after a run of shots that pop nothing.
			var side = Obj("SideBallLauncher");
			Add<SideBallScript>(side, s => { s.ball = Obj("SideBallHolder", side.transform); s.speed = 8; });
			var sideDestroyer = Obj("SideBallDestroyer");
			SpinnerDestroyer(Obj("LeftDestroyer", sideDestroyer.transform, -15, 9.5f), 3, 8);
			SpinnerDestroyer(Obj("TopDestroyer", sideDestroyer.transform, 0, 20), 12, 3);
			SpinnerDestroyer(Obj("RightDestroyer", sideDestroyer.transform, 15, 9.5f), 3, 8);
			Add<_SideBallDestroyerScript>(sideDestroyer);
			// Side balls that miss the cluster fly off the screen into these.
			SpinnerDestroyer(Obj("OutLeft", null, -20, 5), 1, 60);
			SpinnerDestroyer(Obj("OutRight", null, 20, 5), 1, 60);
			SpinnerDestroyer(Obj("OutBottom", null, 0, -16), 42, 1);

			var fps = Obj("FPS", null, -5, 9.8f);
			Add<TextMesh>(fps);
			Add<_HUDFPS>(fps);
			var reload = Obj("ReloadBtn", null, -1.6f, -7.9f);
			reload.layer = 5;
			Sprite(reload, "reload");
			Box(reload, 0.9f, 0.9f);
			Add<_reloadScript>(reload);
			Add<_btnScript>(reload);
		}

		static GameObject SpinnerPowerButton(GameObject manager, string name, float x)
		{
			var b = Obj(name, manager.transform, x);
			b.layer = 5;
			Sprite(b, name, 1.1f, 1.1f);
			Box(b, 1.1f, 1.1f);
			// Its bowl filled up: the button lights; spent: it goes back.
			Clip(b, "BeginTrigger", 0, g => g.GetComponent<SpriteRenderer>().color = Color.yellow);
			Clip(b, "EndTrigger", 0, g => g.GetComponent<SpriteRenderer>().color = Color.white);
			return b;
		}

		static void SpinnerDestroyer(GameObject g, float w, float h)
		{
			Box(g, w, h);
			Add<_collisionObjDestroyerScript>(g);
		}

		/// <summary>SideBar: walls (tag Bound), the limits, and child 6, the bottom bound that the
		/// launched ball makes solid while it bounces.</summary>
		static void SpinnerWalls()
		{
			var bar = Obj("SideBar");
			GameObject Wall(string name, float x, float y, float w, float h)
			{
				var g = Obj(name, bar.transform, x, y);
				g.layer = 9;
				g.tag = "Bound";
				Box(g, w, h);
				return g;
			}
			GameObject Limit(string name, float x, float y, float w, float h)
			{
				var g = Obj(name, bar.transform, x, y);
				g.layer = 8;
				Box(g, w, h).isTrigger = true;
				Add<Rigidbody>(g, r => { r.isKinematic = true; r.useGravity = false; });
				Add<_SideLimiterScript>(g);
				return g;
			}
			var left = Wall("LeftPanel", -6, 0, 1, 24);
			var leftSide = Obj("LeftSidePanel", left.transform);
			Sprite(leftSide, "side_panel", 1, 20);
			var right = Wall("RightPanel", 6, 0, 1, 24);
			var rightSide = Obj("RightSidePanel", right.transform);
			Sprite(rightSide, "side_panel", 1, 20);
			var top = Wall("TopPanel", 0, 10, 14, 1);
			Limit("LeftLimiter", -5.3f, 4, 0.4f, 12);
			Limit("RightLimiter", 5.3f, 4, 0.4f, 12);
			var down = Obj("DownPanel", bar.transform, 0, -5.5f);
			Sprite(down, "down_panel", 12, 0.3f);
			var bottom = Obj("BottomBound", bar.transform, 0, -5.5f);
			bottom.layer = 8;
			Box(bottom, 12, 0.4f).isTrigger = true;
			// The cluster may not grow down onto the launcher either.
			Limit("BottomLimiter", 0, -4.5f, 10.2f, 0.4f);
			Add<_sideBarSetAccordingToScreen>(bar, s =>
			{
				s.leftPanel = left;
				s.leftSidePane = leftSide;
				s.rightPanel = right;
				s.rightSidePanel = rightSide;
				s.topPanel = top;
				s.bottomPanel = bottom;
				s.downPanel = down;
			});
		}

		/// <summary>The bowls along the bottom: Bowl_1..4 collect falling balls and light up the powers
		/// (Bowl_4 scores instead); Bowl_0 and Bowl_5 are the rims.</summary>
		static void SpinnerBowls(GameObject[] buttons, GameObject exchanger)
		{
			var point = SpinnerBowlPoint();
			var bowls = new List<GameObject>();
			float[] xs = { -5.6f, -3.9f, -1.3f, 1.3f, 3.9f, 5.6f };
			for (int i = 0; i < 6; i++)
			{
				var b = Obj("Bowl_" + i, null, xs[i], -9.3f);
				float w = i == 0 || i == 5 ? 0.8f : 2.6f;
				Sprite(b, "bowl", w, 1.4f);
				Box(b, w, 1.4f);
				if (i == 0 || i == 5) continue;
				var torch = Obj("Torch", b.transform, 0, 0.9f);
				Add<MeshRenderer>(torch);
				Add<_FallBallColectScript>(b, f =>
				{
					f.RowClearPower = buttons[0];
					f.ColorChangerPower = buttons[1];
					f.AdjecentClearPower = buttons[2];
					f.ColorBlastPower = buttons[3];
					f.torchPlane = torch;
					f.pointTextObj = point;
				});
				bowls.Add(b);
			}
			// The mark a power puts on the loaded ball until it lands.
			var parts = new List<GameObject>();
			foreach (var n in new[] { "ColorBombPart", "AdjecentBlastPart", "ColorChangerPart", "RowHelix" })
			{
				parts.Add(Prefab(n));
				Sprite(parts[parts.Count - 1], n);
			}
			foreach (var b in buttons)
				Add<_PowersBtnScript>(b, p =>
				{
					p.colorBompBallPartObj = parts[0];
					p.adjecentBlastPartObj = parts[1];
					p.colorChangerPartObj = parts[2];
					p.RowHelixAnimObj = parts[3];
					p.bowlsObject = bowls;
					p.ballExchangeObj = exchanger;
				});
		}
	}
}
