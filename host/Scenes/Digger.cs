// Ball_Digger: the launcher turns by itself in the middle of the field; a tap on the touch pad
// throws the waiting ball along its aim. The field hangs from four fixed balls; what loses its
// hold falls into the four bowls below, which charge the powers. A stuck ball that reaches the
// base around the launcher loses the level.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		// The project's layers as the digger's scripts use them.
		const int GridLayer = 8, BowlLayer = 10, FallingLayer = 12, LauncherBallLayer = 19;

		static void Digger()
		{
			MainCamera(15, 0, 1.5f);
			// Started on its own (not from a tile of the level pages), the scene plays as the tile of the
			// saved digger level would: 10 digger tiles close each block of 40 (LevelLoader).
			if (LevelLoader.levelNumber == 0)
			{
				int level = PlayerPrefs.GetInt("__levelCountPref");
				LevelLoader.levelNumber = 40 * (level / 10) + 30 + level % 10 + 1;
			}
			// Falling balls pass through the field and the waiting ball, and meet only the bowls
			// and the side walls; a thrown ball passes the bowls and walls.
			foreach (int l in new[] { 0, GridLayer, FallingLayer, LauncherBallLayer }) Physics.IgnoreLayerCollision(FallingLayer, l);
			Physics.IgnoreLayerCollision(LauncherBallLayer, BowlLayer);
			Resources.Assets["BubbleAdd"] = new AudioClip("BubbleAdd");

			var balls = DiggerBalls();
			var topBar = Prefab("TopBar");
			Sprite(topBar, "top_bar", 17, 0.2f);
			Box(topBar, 17, 0.2f);
			var tenPoint = PointText("Ten_PointObj", "+10");
			var thirtyPoint = PointText("PointText", "+30");

			// The bowls, with a torch each that glows as it fills, and walls that keep falling balls over them.
			var bowls = new List<GameObject>();
			for (int i = 0; i < 4; i++)
			{
				var b = Obj("Bowl_" + (i + 1), null, -6.75f + 4.5f * i, -12.4f);
				b.layer = BowlLayer;
				Sprite(b, "bowl", 4.4f, 1.2f);
				Box(b, 4.4f, 1.2f);
				var torch = Obj("Torch", b.transform, 0, 0.9f);
				Add<MeshRenderer>(torch).material.SetColor("_TintColor", new Color(1, 0.8f, 0.3f, 0.1f));
				bowls.Add(b);
			}
			foreach (float x in new[] { -9.5f, 9.5f })
			{
				var w = Obj(x < 0 ? "Wall_L" : "Wall_R", null, x, -0.5f);
				w.layer = BowlLayer;
				Box(w, 1, 26);
			}

			// The powers: buttons under the power manager, in the order the pause dialog reads them.
			var power = Obj("PowerManager", null, 0, -10.2f, -2);
			var powerBtns = new GameObject[4];
			string[] btnNames = { "RowClearPowBtn", "ColorChangerPowBtn", "AdjecentBlastPowBtn", "ColorBlastPowBtn" };
			var colorBombAura = DiggerBallAura("ColorBombBallPart");
			var adjBlastAura = DiggerBallAura("AdjecentBlastBallPart");
			var colChangeAura = DiggerBallAura("ColorChangerBallPart");
			var rowHelix = DiggerBallAura("RowHelixAnim");
			for (int i = 0; i < 4; i++)
			{
				var b = powerBtns[i] = Obj(btnNames[i], power.transform, -8.1f + 5.4f * i, 0);
				// Dim until its bowl has collected enough (BeginTrigger), dim again once used (EndTrigger).
				Sprite(b, btnNames[i], 2, 2).color = new Color(1, 1, 1, 0.5f);
				Box(b, 2, 2);
				Clip(b, "BeginTrigger", 0.3f, g => g.GetComponent<SpriteRenderer>().color = Color.white);
				Clip(b, "EndTrigger", 0.3f, g => g.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f));
				Add<__PowersBtnScript>(b, s =>
				{
					s.colorBompBallPartObj = colorBombAura;
					s.adjecentBlastPartObj = adjBlastAura;
					s.colorChangerPartObj = colChangeAura;
					s.RowHelixAnimObj = rowHelix;
					s.bowlsObject = new List<GameObject>(bowls);
				});
			}
			// The digger has no row-clear power (nothing of its own reads it): its button stays hidden.
			powerBtns[0].SetActive(false);
			Add<__PowerUpsManager>(power, s =>
			{
				s.RowClearPower = powerBtns[0];
				s.ColorChangerPower = powerBtns[1];
				s.AdjecentClearPower = powerBtns[2];
				s.ColorBlastPower = powerBtns[3];
			});
			Add<__AdjecentBallDestroyPowerScript>(power, s => s.effectPartObj = DiggerBurst("AdjecentBlastPart"));
			Add<__AdjecentBallColorChangerPowerScript>(power, s => s.effectPartObj = DiggerBurst("ColorChangerPart"));
			Add<__ColorBombPowScript>(power, s => s.effectPartObj = DiggerBurst("ColorBombPart"));
			foreach (var b in bowls)
				Add<__FallBallColectScript>(b, s =>
				{
					s.RowClearPower = powerBtns[0];
					s.ColorChangerPower = powerBtns[1];
					s.AdjecentClearPower = powerBtns[2];
					s.ColorBlastPower = powerBtns[3];
					s.torchPlane = b.transform.GetChild(0).gameObject;
					s.pointTextObj = thirtyPoint;
				});

			// The field: its balls are built under MainObject, which would turn as __FollowObj turns
			// (nothing of the digger's turns it: the spinner's __Spinner has no place here).
			var follow = Obj("__FollowObj", null, -0.5f, 2);
			var main = Obj("MainObject", null, 0, 4);
			Add<__MyScript1>(main, s =>
			{
				s.LevelDataTextFile = Levels("DiggerLevels.txt");
				s.Colorballs = balls;
				s.RowOdd = 17;
				s.RowEven = 17;
				s.topBarObj = topBar;
				s.powerMangerObj = power;
			});
			// The field is in place from the start: the launcher is free as soon as the level is built.
			Add<__SlideScript>(main, s => s.beforEndPoint = 3);

			var check = Obj("_check");
			Add<__CheckingScript>(check, s => { s.starParticle = DiggerStarParticle(); s.Ten_PointObj = tenPoint; });
			Add<__UnLinkedBallCheckingScript>(check);
			Audio(check, "BubbleBurst");

			// The launcher in the middle, its base, and the touch pad over the field.
			var pad = Obj("TouchPad", null, 0, 1.5f, -3);
			Box(pad, 18, 20).isTrigger = true;
			var cannon = Obj("Cannon");
			Sprite(cannon, "cannon", 1.4f, 1.4f);
			var launcher = Obj("Launcher", null, 0, 1);
			Add<LineRenderer>(launcher);
			Audio(launcher, "Throw");
			Add<__launcherScript>(launcher, s => { s.ball = cannon; s.speed = 60; s.angle = 90; s.touchPad = pad; });
			Add<__testScript>(launcher, s => s.extraLength = 4);
			var baseObj = Obj("Base", null, 0, 1);
			Sprite(baseObj, "base", 1.6f, 1.6f);
			Sphere(baseObj, 0.8f).isTrigger = true;
			Add<Rigidbody>(baseObj, r => { r.isKinematic = true; r.useGravity = false; });
			Add<__FailedOnCollisionWithBaseScript>(baseObj);

			// The boards: moves, score and its progress bar; they wait above the screen until their clip
			// brings them down (the scripts play it at the start and after every move).
			var boards = Obj("Boards", null, 0, 18, -2);
			Clip(boards, "boardUpTrigger", 0.3f, g => g.transform.position = new Vector3(0, 14.5f, -2));
			var moves = Obj("MovesText", boards.transform, -5.5f, 0);
			Add<TextMesh>(moves);
			var score = Obj("ScoreText", boards.transform, 0, 0);
			Add<TextMesh>(score);
			var bar = Obj("ProgressBar", boards.transform, 5, 0);
			Add<UISlider>(bar);
			// The moves ball is made in Start and is not the boards' child: it sits where they come to rest.
			var dummy = Obj("MovesBall", null, -7.5f, 14.5f, -2);
			Add<__DummyCloneBallObjectScript>(dummy);
			Add<__ScoreScript>(Obj("ScoreManager"), s =>
			{
				s.scoreObj = bar;
				s.speedFact = 0.02f;
				s.scoreText = score;
				s.noOfMoveText = moves;
				s.boardObj = boards;
			});
			var reload = Obj("ReloadBtn", null, 7.5f, 12.6f, -2);
			Sprite(reload, "reload", 1.4f, 1.4f);
			Box(reload, 1.4f, 1.4f);
			Add<__reloadScript>(reload);
			var fps = Obj("FPS", null, -7.5f, 16, -2);
			Add<TextMesh>(fps);
			Add<__HUDFPS>(fps);

			// The shared dialogs (the stars of a win are in the completed one); Escape leaves for the
			// menu (__btnScript) while one of them is open.
			var d = SharedDialogs(null);
			d.Pause.powersManagerObj = power;
			MenuOnBack<__btnScript>(d);
			Add<__MainUpAndDownClassScript>(main, s => { s.followObject = follow; s.playText = d.PlayText; });
		}
	}
}
