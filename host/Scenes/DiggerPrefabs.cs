// The digger's prefabs: the coloured balls and the fixed ball, the top bar,
// pop and power effects, and the rising point texts.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>Grid colour order of __BallesColorValueGetScript; index 8 is the fixed ball.</summary>
		static readonly string[] DiggerBallNames = { "red", "white", "purple", "green", "yellow", "blue", "black", "pink", "FixedBall" };

		static List<GameObject> DiggerBalls()
		{
			var balls = new List<GameObject>();
			foreach (var n in DiggerBallNames)
			{
				var b = Prefab(n);
				Sphere(b, 0.5f);
				Add<__BallsCheckerValue>(b);
				// The ball's art and its nudge clips (__AdjecentBallAnimEffect) sit on child 0; a
				// power's effect becomes child 1 when armed.
				var art = Child(b, "BallArt");
				Sprite(art, "ball_" + n);
				Anim(art);
				balls.Add(b);
			}
			return balls;
		}

		/// <summary>A burst of particles that removes itself when its particles are done.</summary>
		static GameObject DiggerBurst(string name)
		{
			var p = Prefab(name);
			Add<ParticleSystem>(p, s => s.duration = 0.8f);
			Add<ParticleAutoDeleteScript>(p);
			return p;
		}

		/// <summary>The pop effect: child 2 is tinted with the popped ball's colour.</summary>
		static GameObject DiggerStarParticle()
		{
			var p = Prefab("StarParticle");
			Add<ParticleSystem>(p, s => s.duration = 0.8f);
			Add<StarPartScript>(p);
			var glow = Child(p, "Glow");
			Add<ParticleSystem>(glow, s => s.duration = 0.6f);
			Add<Renderer>(glow);
			Add<ParticleFix>(glow);
			Add<ParticleSystem>(Child(p, "Ring"), s => s.duration = 0.6f);
			Add<ParticleSystem>(Child(p, "Stars"), s => s.duration = 0.8f);
			return p;
		}

		/// <summary>The effect an armed power shows on the waiting ball, until the ball lands.</summary>
		static GameObject DiggerBallAura(string name)
		{
			var p = Prefab(name);
			Add<ParticleSystem>(p, s => s.duration = 1000f);
			return p;
		}
	}
}
