using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		// The shooter, in world units: the grid hangs from MainObject (x -0.5, so that even rows sit at
		// -3.5..3.5 as LaunchedBallScript maps them), the launcher stands at (0, -4.5), the next ball waits
		// at (-2.5, -5.5), walls at x = ±4, bowls along the bottom. Buttons sit at z = -3, out of the balls' way.
		static void Shooter()
		{
			MainCamera(8);
			// Started on its own (not from a tile of the level pages), the scene plays as the tile of the
			// saved shooter level would: 15 shooter tiles lead each block of 40 (LevelLoader).
			if (LevelLoader.levelNumber == 0)
			{
				int level = PlayerPrefs.GetInt("levelCountPref");
				LevelLoader.levelNumber = 40 * (level / 15) + level % 15 + 1;
			}
			// Falling balls pass through the board, the waiting balls and each other, and meet only
			// the bowls and the side walls.
			foreach (int l in new[] { 0, FallingLayer }) Physics.IgnoreLayerCollision(FallingLayer, l);
			Resources.Assets["BubbleAdd"] = new AudioClip("BubbleAdd");
			var balls = new List<GameObject>();
			foreach (var c in ShooterColours) balls.Add(ShooterBall(c));
			var tenPoints = PointText("PointText", "+10");

			var follow = Obj("FollowObj", null, -0.5f);
			var main = Obj("MainObject", null, -0.5f, -14);
			var check = Obj("check");
			Audio(check, "BubbleBurst");
			Add<UnLinkedBallCheckingScript>(check);
			Add<CheckingScript>(check, s => { s.starParticle = ShooterStarBurst(); s.Ten_PointObj = tenPoints; });
			Add<ColAnimationScript>(check, s => s.colAnimObj = Particles<ParticleAutoDeleteScript>("CollisionAnim", 0.5f));

			// Walls: the aim guide bounces off "Cube 1" only (testLaserScript).
			foreach (var (name, x) in new[] { ("Cube", -4.5f), ("Cube 1", 4.5f) })
			{
				var wall = Obj(name, null, x);
				wall.layer = BowlLayer;
				Sprite(wall, "wall", 1, 30);
				Box(wall, 1, 30);
			}

			// The girl who throws, the launcher with its pathway and aim guide, the switch path.
			var girl = Obj("Girl", null, 1.6f, -4.4f);
			Sprite(girl, "girl", 1.5f, 2.5f);
			Anim(girl, ("Throw_Trigger", "readyForThrow", 0.3f));
			var pathWay = Obj("Pathway", null, 0, -4.5f, 0.5f);
			Sprite(pathWay, "pathway", 0.3f, 8);
			var glow = Particles<ParticleAutoDeleteScript>("GlowTrail", 1.5f);
			Add<BallAnimationEffectScript>(Child(glow, "Ripple"), s => s.toWait = 0.05f);
			var launcher = Obj("Capsule", null, 0, -4.5f);
			var launcherBase = Obj("LauncherBase", null, 0, -4.5f, 0.5f);
			Sprite(launcherBase, "launcher");
			Add<LineRenderer>(launcher);
			Audio(launcher, "Throw");
			Add<launcherScript>(launcher, s => { s.ball = launcherBase; s.pathWay = pathWay; s.GirlObj = girl; s.glowPartObj = glow; s.speed = 15; s.fraction = 0.05f; });
			Add<ThrowReadyOnAnimEventScript>(girl, s => s.LauncherObj = launcher);
			var aim = Child(launcher, "AimGuide", 0, 0.6f);
			Add<LineRenderer>(aim);
			Add<testLaserScript>(aim);
			Add<iTweenPath>(Obj("SwitchPath"), p => { p.pathName = "SwitchPath"; p.nodes.AddRange(new[] { new Vector3(-2.5f, -5.5f, 1), new Vector3(-1.4f, -5.4f, 0.5f), new Vector3(0, -4.5f, 0) }); });
			var basket = Obj("Basket", null, -3.4f, -4.6f, -1);
			for (int i = 0; i < 5; i++) Sprite(Child(basket, "BasketBall" + i, 0, i * 0.35f), "ball_small");
			Add<BasketBall_Script>(basket, s => s.ballsSpriteList = new List<Sprite>(System.Array.ConvertAll(ShooterColours, c => UnityEngine.Sprite.Blank("ball_" + c, 0.3f, 0.3f))));

			// Powers: the manager holds the four buttons (row clear, colour changer, adjacent blast, colour
			// bomb, in the order PlayOnPlayOffScript reads them). A bowl that collects enough balls plays
			// BeginTrigger, whose clip lights its button and turns its collider on; EndTrigger turns it off.
			var powers = Obj("PowerManager", null, 2.9f, -5.7f, -3);
			string[] btnNames = { "RowClearPowBtn", "ColorChangerPowBtn", "AdjecentBlastPowBtn", "ColorBlastPowBtn" };
			var btns = new GameObject[4];
			for (int i = 0; i < 4; i++)
			{
				var b = btns[i] = Child(powers, btnNames[i], i % 2 * 1.1f - 0.55f, i / 2 * -1.1f + 0.55f);
				Sprite(b, btnNames[i], 1, 1).color = i == 3 ? Color.white : new Color(0.5f, 0.5f, 0.5f, 1);
				Box(b, 1, 1).enabled = i == 3;
				Clip(b, "BeginTrigger", 0.3f, g => { g.GetComponent<Collider>().enabled = true; g.GetComponent<SpriteRenderer>().color = Color.white; });
				Clip(b, "EndTrigger", 0.3f, g => { g.GetComponent<Collider>().enabled = false; g.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f, 1); });
			}
			Add<PowerUpsManager>(powers, s => { s.RowClearPower = btns[0]; s.ColorChangerPower = btns[1]; s.AdjecentClearPower = btns[2]; s.ColorBlastPower = btns[3]; });
			Add<RowDestroyerPowerScript>(powers, s => s.powerAnim = ShooterThunder());
			Add<AdjecentBallDestroyPowerScript>(powers, s => s.effectPartObj = Particles<ParticleFix>("BlastParticle", 0.8f));
			Add<AdjecentBallColorChangerPowerScript>(powers, s => s.adjecentColRingPart = Particles<ParticleAutoDeleteScript>("ColourRing", 0.8f));
			Add<ColorBombPowScript>(powers, s => s.effectPartObj = ShooterBallCut());
			Add<CollectedBalsByBowl>(powers);

			// The exchanger: a ring around the next ball; a click swaps the current and the next ball.
			var exchanger = Obj("ExchangeBall", null, -2.5f, -5.5f, -3);
			Sprite(exchanger, "exchanger", 1.4f, 1.4f);
			Sphere(exchanger, 0.7f);
			Add<Rigidbody>(exchanger, r => { r.useGravity = false; r.isKinematic = true; });
			Add<ExchangerScript>(exchanger);
			Add<BallExchangeButtonScript>(exchanger, s => { s.speedFact = 0.05f; s.rowClearPow = btns[0]; s.colChangerPow = btns[1]; s.adjBlastPow = btns[2]; });

			// The bowls that catch falling balls, in the power buttons' order of PowersBtnScript.bowlsObject.
			var bowls = new List<GameObject>();
			for (int i = 0; i < 4; i++)
			{
				var bowl = Obj("Bowl_" + (i + 1), null, i * 2 - 3, -7.7f);
				bowl.layer = BowlLayer;
				Sprite(bowl, "bowl", 2, 0.6f);
				Box(bowl, 2, 0.6f);
				var torch = Child(bowl, "Torch", 0, 0.5f);
				Add<MeshRenderer>(torch).material.SetColor("_TintColor", new Color(1, 0.8f, 0.3f, 0.1f));
				Add<FallBallColectScript>(bowl, s => { s.RowClearPower = btns[0]; s.ColorChangerPower = btns[1]; s.AdjecentClearPower = btns[2]; s.ColorBlastPower = btns[3]; s.torchPlane = torch; s.pointTextObj = tenPoints; });
				bowls.Add(bowl);
			}
			var helix = Particles<ParticleAutoDeleteScript>("RowHelix", 10);
			var bomb = Particles<ParticleAutoDeleteScript>("ColorBombPart", 10);
			var blast = Particles<ParticleAutoDeleteScript>("AdjecentBlastPart", 10);
			var changer = Particles<ParticleAutoDeleteScript>("ColorChangerPart", 10);
			for (int i = 0; i < 4; i++)
				Add<PowersBtnScript>(btns[i], s => { s.bowlsObject = new List<GameObject>(bowls); s.ballExchangeObj = exchanger; s.RowHelixAnimObj = helix; s.colorBompBallPartObj = bomb; s.adjecentBlastPartObj = blast; s.colorChangerPartObj = changer; });

			// Score, moves left and the progress bar along the top.
			var bar = Obj("ProgressBar", null, 0, 7.6f, -3);
			Add<UISlider>(bar);
			Add<progressbarScript>(bar);
			var board = Obj("ScoreBoard", null, 0, 7.3f, -3);
			Add<TextMesh>(Child(board, "MovesText", -3));
			Add<TextMesh>(Child(board, "PointsText", 3));
			Add<ScoreScript>(board, s => { s.scoreObj = bar; s.speedFact = 0.02f; });
			Add<HUDFPS>(Add<TextMesh>(Obj("FPSText", null, -3.5f, -7.8f, -3)).gameObject);
			var reload = Obj("ReloadBtn", null, 4.2f, -4.3f, -3);
			Sprite(reload, "reload", 0.8f, 0.8f);
			Box(reload, 0.8f, 0.8f);
			Add<reloadScript>(reload);

			var d = SharedDialogs(girl);
			d.Pause.powersManagerObj = powers;
			d.Pause.exchangerObj = exchanger;
			MenuOnBack<btnScript>(d);

			Add<MyScript1>(main, s => { s.LevelDataTextFile = Levels("ShooterLevels.txt"); s.Colorballs = balls; s.topBarObj = ShooterTopBar(); s.powerMangerObj = powers; });
			Add<SlideScript>(main, s => { s.endPos = new Vector3(-0.5f, 0, 0); s.beforEndPoint = -0.3f; });
			Add<MainUpAndDownClassScript>(main, s => { s.followObject = follow; s.playText = d.PlayText; });
			Add<CurrentRowChecking>(main);
			Add<RowUpAndDownScript>(main);
			var dummy = Obj("DummyBall", null, 1.1f, -4.9f, -1);
			Add<DummyCloneBallObjectScript>(dummy);

			// A wave along the bottom edge, the launcher base's one turn as the level starts, and a
			// ball in the corner that hops on clicks, on a layer that touches only its own floor.
			Add<Test3>(Add<LineRenderer>(Obj("Wave", null, -4.75f, -7.9f, 1), r => r.useWorldSpace = false).gameObject);
			Add<RotationTestScript>(launcherBase);
			var hop = Obj("HopBall", null, -4.2f, -6.5f, 1);
			var floor = Obj("HopFloor", null, -4.2f, -7.5f, 1);
			hop.layer = floor.layer = 21;
			for (int l = 0; l < 32; l++) if (l != 21) Physics.IgnoreLayerCollision(21, l);
			Sprite(hop, "ball_white", 0.5f, 0.5f);
			Sphere(hop, 0.25f);
			Box(floor, 1, 0.2f);
			Add<Rigidbody>(hop);
			Add<Double_Click>(hop);
		}
	}
}
