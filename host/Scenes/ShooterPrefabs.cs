// The shooter's prefabs: the eight colour balls, the top bar, and the effects its scripts instantiate.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>The colour balls in the order of their colour index (BallesColorValueGetScript).</summary>
		static readonly string[] ShooterColours = { "red", "white", "purple", "green", "yellow", "blue", "black", "pink" };

		/// <summary>
		/// A colour ball: a sphere collider and BallsCheckerValue on the root; child 0 is its sprite with the
		/// animator of the neighbour bounce (AnimCompleteScript ends it), child 1 the hit effect that is
		/// removed when the ball sticks.
		/// </summary>
		static GameObject ShooterBall(string colour)
		{
			var b = Prefab(colour);
			Sphere(b, 0.5f);
			Add<BallsCheckerValue>(b);
			var sprite = Child(b, "Sprite");
			Sprite(sprite, "ball_" + colour);
			Add<AnimCompleteScript>(sprite);
			foreach (var t in new[] { "CenterTrigger", "LeftTrigger", "RightTrigger", "TopLeftTrigger", "TopRightTrigger", "BottomLeftTrigger", "BottomRightTrigger" })
				Anim(sprite, (t, "onAnimOver", 0.3f));
			Sprite(Child(b, "HitEffect"), "hit_ring");
			return b;
		}

		static GameObject ShooterTopBar()
		{
			var t = Prefab("TopBar");
			Sprite(t, "top_bar", 9, 0.6f);
			Box(t, 9, 0.6f);
			return t;
		}

		/// <summary>A short particle effect that removes itself when its particles are gone.</summary>
		static GameObject Particles<T>(string name, float seconds) where T : MonoBehaviour, new()
		{
			var p = Prefab(name);
			Add<ParticleSystem>(p, s => s.duration = seconds);
			Add<Renderer>(p);
			Add<T>(p);
			return p;
		}

		/// <summary>The burst where a ball pops: child 2 is the particle system tinted with the ball's colour.</summary>
		static GameObject ShooterStarBurst()
		{
			var p = Particles<StarPartScript>("StarParticle", 0.6f);
			Child(p, "Flash");
			Child(p, "Ring");
			Add<ParticleSystem>(Child(p, "Stars"), s => s.duration = 0.6f);
			return p;
		}

		/// <summary>The lightning along a cleared row: four strokes that flicker through their textures and fade.</summary>
		static GameObject ShooterThunder()
		{
			var p = Prefab("ThunderRow");
			Add<MeshRenderer>(p);
			for (int i = 0; i < 4; i++) Add<MeshRenderer>(Child(p, "Stroke" + i, i * 2 - 3));
			Add<ThunderAnimLoopScript>(p, s => { s.AnimationTextures = new Texture2D[] { new Texture2D(64, 8) { name = "thunder_1" }, new Texture2D(64, 8) { name = "thunder_2" } }; s.AnimationPlaybackSpeed = 0.1f; s.fraction = 0.05f; });
			return p;
		}

		/// <summary>Two halves of a ball thrown apart where the colour bomb strikes.</summary>
		static GameObject ShooterBallCut()
		{
			var p = Prefab("BallCut");
			var s1 = Child(p, "Slice1", -0.2f);
			var s2 = Child(p, "Slice2", 0.2f);
			foreach (var s in new[] { s1, s2 })
			{
				Sprite(s, "ball_half");
				Add<Rigidbody>(s);
			}
			Add<FruiteCutUniversalScript>(p, f => { f.slice1 = s1; f.slice2 = s2; f.speedFactor = 0.05f; });
			return p;
		}
	}
}
