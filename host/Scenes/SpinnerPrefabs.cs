// The spinner's prefabs: the balls of _MyScript1.Colorballs (index = colour value of
// _BallesColorValueGetScript, then the fixed centre ball), and the effects its scripts instantiate.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>Colours 0-7 (red white purple green yellow blue black pink) and the fixed centre, index 8.</summary>
		static List<GameObject> SpinnerBalls()
		{
			var warning = Prefab("WarningPanel");
			Sprite(warning, "warning_right", 1, 4);
			Add<ParticleSystem>(warning, p => p.duration = 1);
			Add<ParticleAutoDeleteScript>(warning);

			var balls = new List<GameObject>();
			foreach (var name in new[] { "red", "white", "purple", "green", "yellow", "blue", "black", "pink" })
			{
				var b = Prefab(name);
				b.layer = 8;
				Sphere(b);
				Add<_BallsCheckerValue>(b);
				Add<SpinDirectionCheckerScript>(b);
				Add<_WarningPnlScript>(b, w => w.panelRight = warning);
				// Child 0 is the art with the impact animations; a power's effect becomes child 1.
				var art = Child(b, "Art");
				Sprite(art, "ball_" + name);
				Anim(art);
				balls.Add(b);
			}
			var hub = Prefab("FixedBall");
			hub.layer = 8;
			Sphere(hub);
			Add<_Spinner>(hub);
			Sprite(Child(hub, "Art"), "fixed_ball");
			balls.Add(hub);
			return balls;
		}

		/// <summary>A short-lived effect: its particles end, then it deletes itself.</summary>
		static GameObject SpinnerEffect(string name, float seconds = 1)
		{
			var e = Prefab(name);
			Sprite(e, name);
			Add<ParticleSystem>(e, p => p.duration = seconds);
			Add<ParticleAutoDeleteScript>(e);
			return e;
		}

		/// <summary>The star burst of a popped ball: child 2 is the particles tinted to its colour.</summary>
		static GameObject SpinnerStarParticle()
		{
			var s = Prefab("StarParticle");
			Add<ParticleSystem>(s, p => p.duration = 1);
			Add<StarPartScript>(s);
			Child(s, "Glow");
			Child(s, "Ring");
			Add<ParticleSystem>(Child(s, "Stars"), p => p.duration = 1);
			return s;
		}

		/// <summary>The "+30" of Bowl_4 (its script adds the points itself).</summary>
		static GameObject SpinnerBowlPoint()
		{
			var t = SpinnerEffect("BowlPoint");
			Add<TextMesh>(t, m => m.text = "+30");
			return t;
		}

		/// <summary>The bar across the top that _MyScript1 places at the screen's top edge.</summary>
		static GameObject SpinnerTopBar()
		{
			var t = Prefab("TopBar");
			Sprite(t, "top_bar", 16, 1);
			return t;
		}
	}
}
