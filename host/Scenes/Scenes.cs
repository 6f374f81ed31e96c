// The four scenes of the game, as the host builds them: objects, components, Inspector values,
// On Click wiring and animation events, with blank placeholder art. Each scene has its own file.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		public static void Build(string scene)
		{
			switch (scene)
			{
				case "ALL_Game": AllGame(); break;
				case "Ball_Shooter": Shooter(); break;
				case "Ball_Spinner": Spinner(); break;
				case "Ball_Digger": Digger(); break;
			}
		}

		// ---- a small kit for building objects, as the Inspector would ----

		public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
		{
			var g = new GameObject(name);
			if (parent != null) g.transform.SetParent(parent, false);
			g.transform.localPosition = new Vector3(x, y, z);
			return g;
		}

		/// <summary>A prefab: kept out of the scene until the game instantiates it.</summary>
		public static GameObject Prefab(string name)
		{
			return GameObject.Prefab(name);
		}

		/// <summary>A child of a prefab (or any object), placed locally.</summary>
		public static GameObject Child(GameObject parent, string name, float x = 0, float y = 0, float z = 0)
		{
			var g = parent.transform.root.gameObject.isPrefabAsset ? GameObject.Prefab(name) : new GameObject(name);
			g.transform.SetParent(parent.transform, false);
			g.transform.localPosition = new Vector3(x, y, z);
			return g;
		}

		public static T Add<T>(GameObject g, Action<T> set = null) where T : Component, new()
		{
			var c = g.AddComponent<T>();
			set?.Invoke(c);
			return c;
		}

		/// <summary>A blank placeholder sprite on the object.</summary>
		public static SpriteRenderer Sprite(GameObject g, string sprite, float w = 1, float h = 1)
		{
			var r = g.GetComponent<SpriteRenderer>() ?? g.AddComponent<SpriteRenderer>();
			r.sprite = UnityEngine.Sprite.Blank(sprite, w, h);
			return r;
		}

		public static BoxCollider Box(GameObject g, float w, float h, float d = 1)
		{
			var c = g.AddComponent<BoxCollider>();
			c.size = new Vector3(w, h, d);
			return c;
		}

		public static SphereCollider Sphere(GameObject g, float r = 0.5f)
		{
			var c = g.AddComponent<SphereCollider>();
			c.radius = r;
			return c;
		}

		/// <summary>An NGUI button: sprite, collider and its On Click handlers (target script, method).</summary>
		public static UIButton Button(GameObject g, string sprite, float w, float h, params (MonoBehaviour target, string method)[] onClick)
		{
			Add<UISprite>(g, s => s.spriteName = sprite);
			Box(g, w, h);
			var b = Add<UIButton>(g, k => { k.normalSprite = sprite; k.hoverSprite = sprite; });
			foreach (var (t, m) in onClick) b.onClick.Add(new EventDelegate(t, m));
			return b;
		}

		/// <summary>An animation event of a clip: after the trigger, the method runs on the animator's object.</summary>
		public static Animator Anim(GameObject g, params (string trigger, string method, float delay)[] events)
		{
			var a = g.GetComponent<Animator>() ?? g.AddComponent<Animator>();
			a.events.AddRange(events);
			return a;
		}

		public static AudioSource Audio(GameObject g, string clip = null)
		{
			return Add<AudioSource>(g, a => { if (clip != null) a.clip = new AudioClip(clip); });
		}

		/// <summary>A level data file of src/Levels, shipped inside the game's assembly.</summary>
		public static TextAsset Levels(string file)
		{
			var asm = typeof(MyScript1).Assembly;
			using var s = asm.GetManifestResourceStream("Assembly-CSharp.Levels." + file) ?? asm.GetManifestResourceStream("Levels." + file);
			using var r = new StreamReader(s);
			return new TextAsset(r.ReadToEnd().Replace("\r\n", "\n").TrimEnd('\n')) { name = file };
		}

		/// <summary>Points that rise and fade, then add themselves to the mode's score (a prefab).</summary>
		public static GameObject PointText(string name, string text)
		{
			var p = Prefab(name);
			Add<TextMesh>(p, t => t.text = text);
			Add<Plus_10_Point_DestroyWithFed_Script>(p, s => s.speedFactor = 0.05f);
			return p;
		}

		/// <summary>The orthographic main camera of every scene.</summary>
		public static Camera MainCamera(float size = 5, float x = 0, float y = 0)
		{
			var g = Obj("Main Camera", null, x, y, -10);
			g.tag = "MainCamera";
			return Add<Camera>(g, c => { c.orthographic = true; c.orthographicSize = size; });
		}
	}
}
