// The host's player: starts a scene, runs frames, feeds input and prints what the scene shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Each Start gives a fresh engine and first-run static values, so one process can start the
	/// game many times. Exec drives it one text command at a time, and Show prints the active
	/// object tree.
	/// </summary>
	public static class Game
	{
		/// <summary>
		/// Start hands these to the player as a list; they match the four names Scenes.Build
		/// switches on.
		/// </summary>
		public static readonly string[] SceneNames = { "ALL_Game", "Ball_Shooter", "Ball_Spinner", "Ball_Digger" };

		/// <summary>A fresh engine (saved progress included) with the scene loaded and awake.</summary>
		public static void Start(string scene, int seed = 1)
		{
			// Reset and static restore come before seeding and loading, so the scene is built from
			// a clean engine. The seed is set before LoadScene, so any draw from
			// UnityEngine.Random during the build repeats for the same seed.
			Player.Reset();
			FreshStatics();
			UnityEngine.Random.InitState(seed);
			Player.SceneNames = SceneNames.ToList();
			Player.SceneBuilder = Scenes.Build;
			// Screen size and platform are fixed before the scene loads, so scene code reading
			// them while it builds and wakes sees a 480 x 800 Android screen.
			Screen.width = 480;
			Screen.height = 800;
			Application.platform = RuntimePlatform.Android;
			Player.LoadScene(scene);
		}

		/// <summary>
		/// Filled on the first FreshStatics call, so it holds the values statics had before any run
		/// changed them.
		/// </summary>
		static List<(FieldInfo f, object v)> firstStatics;

		/// <summary>The game's static fields as a new process has them (tests start the game many times in one).</summary>
		static void FreshStatics()
		{
			// Const and readonly fields are left out, as are open generic types, whose static
			// fields cannot be read without type arguments.
			if (firstStatics == null)
				firstStatics = typeof(MyScript1).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
					.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();
			// A list is rebuilt as a new object of its type from the saved items, so a run's
			// changes to it never reach the snapshot. Any other value is put back as saved.
			foreach (var (f, v) in firstStatics)
				f.SetValue(null, v is System.Collections.IList l ? Activator.CreateInstance(v.GetType(), l) : v);
		}

		/// <summary>Runs one command of the start's input.</summary>
		public static void Exec(string line)
		{
			// At most two parts: "click 240 400" gives "click" and "240 400". A blank line or one
			// starting with # does nothing.
			string[] w = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) return;
			string arg = w.Length > 1 ? w[1].Trim() : "";
			switch (w[0])
			{
				case "wait": Player.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
				// The pointer is placed before the frame, so that frame sees position and button
				// state together. A click is two frames, a down and an up, at the same point.
				case "down": Input.mousePosition = Point(arg); Input.SetButton(0, true); Player.Frame(); break;
				case "move": Input.mousePosition = Point(arg); Player.Frame(); break;
				case "up": Input.mousePosition = Point(arg); Input.SetButton(0, false); Player.Frame(); break;
				case "click": Exec("down " + arg); Exec("up " + arg); break;
				case "key": Input.PressKey(arg); Player.Frame(); break;
				case "show": Console.Write(Show()); break;
				// Program's loop catches this and prints it with the line.
				default: throw new ArgumentException("unknown command " + w[0]);
			}
		}

		/// <summary>`X Y` in screen pixels, or the name of an object (its screen point).</summary>
		public static Vector3 Point(string p)
		{
			// "120 300" gives (120, 300, 0). Anything else, including a pair that does not parse,
			// is taken as an object name.
			string[] xy = p.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
				return new Vector3(x, y, 0);
			GameObject g = GameObject.Find(p) ?? throw new ArgumentException("no active object named " + p);
			// The depth is dropped because input positions are flat screen points.
			Vector3 s = Camera.main.WorldToScreenPoint(g.transform.position);
			return new Vector3(s.x, s.y, 0);
		}

		/// <summary>The scene as text: each active object, its position and what it shows.</summary>
		public static string Show()
		{
			var sb = new StringBuilder();
			// The walk starts only from active root objects; GUI draws follow the object lines.
			foreach (var g in Player.Objects().Where(g => g.activeInHierarchy && g.transform.parent == null)) Show(g, 0, sb);
			foreach (var d in GUI.Drawn) sb.AppendLine("GUI " + d);
			return sb.ToString();
		}

		static void Show(GameObject g, int depth, StringBuilder sb)
		{
			Vector3 scale = g.transform.lossyScale;
			// This return comes before the child loop, so the whole subtree is left out.
			if (scale.x == 0 || scale.y == 0) return; // drawn at no size: not seen
			var parts = new List<string>();
			var sr = g.GetComponent<SpriteRenderer>();
			// Colour is printed only when it is not white, which keeps lines short.
			if (sr != null && sr.enabled) parts.Add("sprite " + (sr.sprite ? sr.sprite.name : "(none)") + (sr.color != Color.white ? " " + sr.color : ""));
			var us = g.GetComponent<UISprite>();
			if (us != null && us.enabled) parts.Add("ui-sprite " + us.spriteName + (us.color != Color.white ? " " + us.color : ""));
			var ul = g.GetComponent<UILabel>();
			if (ul != null && ul.enabled) parts.Add("label \"" + ul.text + "\"");
			var tm = g.GetComponent<TextMesh>();
			if (tm != null) parts.Add("text \"" + tm.text + "\"");
			var lr = g.GetComponent<LineRenderer>();
			if (lr != null && lr.enabled) parts.Add("line " + string.Join(" ", lr.positions));
			var sl = g.GetComponent<UISlider>();
			// 0.5 prints as "0.50".
			if (sl != null) parts.Add("slider " + sl.value.ToString("0.00", CultureInfo.InvariantCulture));
			// Two spaces per level: a grandchild is indented four.
			sb.Append(new string(' ', depth * 2)).Append(g.name).Append(" at ").Append(g.transform.position);
			if (parts.Count > 0) sb.Append(": ").Append(string.Join(", ", parts));
			sb.AppendLine();
			foreach (Transform ch in g.transform)
				if (ch.gameObject.activeInHierarchy) Show(ch.gameObject, depth + 1, sb);
		}
	}
}
