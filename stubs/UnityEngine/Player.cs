// Stand-in for the Unity player loop: the scene's objects, messages found by name, coroutines,
// fixed-step time, end-of-frame destruction, scene loading, and the log that the host prints.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		static List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(float at, Object owner, Action act)> scheduled = new List<(float, Object, Action)>();
		static readonly List<(Object obj, float at)> toDestroy = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string pendingScene;
		/// <summary>While the host builds a scene, Awake waits until its Inspector values are set.</summary>
		public static bool Building;

		/// <summary>Seconds of game time per frame (the game asks for 30 fps).</summary>
		public static float FrameTime = 1f / 30f;
		/// <summary>The scenes the host knows, by name, in build order.</summary>
		public static List<string> SceneNames = new List<string>();
		/// <summary>Builds a scene's objects; set by the host.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>Where log lines, sounds, URLs and exceptions go; the host prints them.</summary>
		public static Action<string> Output = Console.WriteLine;
		public static readonly List<string> Log = new List<string>();
		public static int Exceptions;

		static Player()
		{
			// The editor's assembly that UsefulShortcuts names lives in this stand-in.
			AppDomain.CurrentDomain.AssemblyResolve += (s, e) => e.Name.StartsWith("UnityEditor") ? typeof(Player).Assembly : null;
		}

		public static void Write(string line) { Log.Add(line); Output?.Invoke(line); }

		/// <summary>Empties the scene and the engine's state, for a fresh start.</summary>
		public static void Reset()
		{
			foreach (var g in objects) g.destroyed = true;
			objects = new List<GameObject>();
			coroutines.Clear(); scheduled.Clear(); toDestroy.Clear();
			pendingScene = null;
			Time.Reset();
			Input.Reset();
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = null;
			Log.Clear();
			Exceptions = 0;
		}

		internal static void Register(GameObject g) { if (!objects.Contains(g)) objects.Add(g); }
		public static IEnumerable<GameObject> Objects() => objects.Where(g => !g.destroyed).ToList();
		static IEnumerable<MonoBehaviour> Behaviours() => Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents().OfType<MonoBehaviour>()).ToList();

		public static MethodInfo FindMethod(Type t, string name)
		{
			if (methods.TryGetValue((t, name), out var m)) return m;
			for (var k = t; k != null && m == null; k = k.BaseType)
				m = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			return methods[(t, name)] = m;
		}

		/// <summary>Calls a message on one script; an exception is printed and counted, as Unity does.</summary>
		public static bool Call(Component c, string method, object arg = null)
		{
			var m = FindMethod(c.GetType(), method);
			if (m == null) return false;
			try
			{
				object r = m.Invoke(c, m.GetParameters().Length == 1 ? new[] { arg } : null);
				if (r is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e);
			}
			catch (TargetInvocationException ex) { Report(ex.InnerException); }
			return true;
		}
		public static void Report(Exception ex)
		{
			Exceptions++;
			Write("Exception: " + ex.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace);
		}
		/// <summary>SendMessage: the method on every enabled script of the object.</summary>
		public static void Send(GameObject g, string method, object arg, bool includeDisabled = false)
		{
			foreach (var c in g.GetComponents().OfType<MonoBehaviour>().ToList())
				if (c.enabled || includeDisabled) Call(c, method, arg);
		}
		/// <summary>A physics message goes to enabled and disabled scripts alike, as in Unity.</summary>
		internal static void SendPhysics(GameObject g, string method, object arg)
		{
			if (g.activeInHierarchy) Send(g, method, arg, true);
		}

		internal static void Awake(Component c)
		{
			if (c is MonoBehaviour m && !m.awoken && !Building) { m.awoken = true; Call(m, "Awake"); }
			if (c is Animator a && !Building) a.Enter();
			if (c is AudioSource s && s.playOnAwake && !Building) s.Play();
		}
		internal static void AwakeTree(GameObject g)
		{
			if (!g.activeInHierarchy || Building) return;
			foreach (var c in g.GetComponents().ToList()) Awake(c);
			foreach (var ch in g.transform.children.ToList()) AwakeTree(ch.gameObject);
		}

		public static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			Step(co);
			if (!co.stopped) coroutines.Add(co);
			return co;
		}
		internal static void StopCoroutines(MonoBehaviour owner, string method)
		{
			foreach (var c in coroutines.Where(c => c.owner == (object)owner && (method == null || c.stack.Last().GetType().Name.Contains("<" + method + ">"))))
				c.stopped = true;
		}
		static void Step(Coroutine co)
		{
			while (co.stack.Count > 0)
			{
				bool more;
				try { more = co.stack.Peek().MoveNext(); }
				catch (Exception ex) { Report(ex); co.stopped = true; return; }
				if (!more) { co.stack.Pop(); continue; }
				object y = co.stack.Peek().Current;
				if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
				else if (y is IEnumerator inner) { co.stack.Push(inner); continue; }
				else if (y is Coroutine other) { co.resumeAt = float.MaxValue; WaitFor(co, other); }
				else co.resumeAt = Time.time + 1e-6f;
				return;
			}
			co.stopped = true;
		}
		static void WaitFor(Coroutine co, Coroutine other) { if (other == null || other.stopped) co.resumeAt = 0; else other.waiter = co; }

		/// <summary>Runs an action after a delay of game time, unless its owner is gone.</summary>
		public static void Schedule(float delay, Object owner, Action act) => scheduled.Add((Time.time + delay, owner, act));
		internal static void ScheduleDestroy(Object o, float t) => toDestroy.Add((o, Time.time + t));
		/// <summary>Destroyed by a script this frame (gone at the frame's end): physics no longer moves it.</summary>
		internal static bool DestroyedThisFrame(Object o) => toDestroy.Exists(d => d.at <= Time.time + 1e-5f && (ReferenceEquals(d.obj, o) || o is Component c && ReferenceEquals(d.obj, c.gameObject)));

		static void DestroyNow(Object o)
		{
			if (!o) return;
			if (o is GameObject g)
			{
				foreach (var ch in g.transform.children.ToList()) DestroyNow(ch.gameObject);
				g.transform.parentT?.children.Remove(g.transform);
				foreach (var c in g.components) c.destroyed = true;
				g.destroyed = true;
				objects.Remove(g);
			}
			else if (o is Transform t) DestroyNow(t.gameObject);
			else if (o is Component c) { c.destroyed = true; c.go.components.Remove(c); }
			else o.destroyed = true;
		}

		/// <summary>One frame of the player loop.</summary>
		public static void Frame()
		{
			Time.Advance(FrameTime);
			foreach (var b in Behaviours())
				if (b && b.enabled && !b.started && b.awoken && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start"); }
			foreach (var b in Behaviours()) if (b && b.enabled && b.started && b.gameObject.activeInHierarchy) Call(b, "FixedUpdate");
			Physics.Step(Time.deltaTime);
			foreach (var b in Behaviours()) if (b && b.enabled && b.started && b.gameObject.activeInHierarchy) Call(b, "Update");
			foreach (var co in coroutines.ToList())
			{
				if (co.stopped) continue;
				if (!co.owner || !co.owner.gameObject.activeInHierarchy) { co.stopped = true; continue; }
				if (Time.time >= co.resumeAt) Step(co);
				if (co.stopped && co.waiter != null) co.waiter.resumeAt = 0;
			}
			coroutines.RemoveAll(c => c.stopped);
			foreach (var s in scheduled.Where(s => s.at <= Time.time + 1e-5f).ToList())
			{
				scheduled.Remove(s);
				if (s.owner) { try { s.act(); } catch (Exception ex) { Report(ex); } }
			}
			foreach (var b in Behaviours()) if (b && b.enabled && b.started && b.gameObject.activeInHierarchy) Call(b, "LateUpdate");
			GUI.BeginFrame();
			foreach (var b in Behaviours()) if (b && b.enabled && b.started && b.gameObject.activeInHierarchy) Call(b, "OnGUI");
			foreach (var d in toDestroy.Where(d => d.at <= Time.time + 1e-5f).ToList()) { toDestroy.Remove(d); DestroyNow(d.obj); }
			Input.EndFrame();
			if (pendingScene != null) LoadNow();
		}

		public static void Run(float seconds)
		{
			int n = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < n; i++) Frame();
		}

		internal static void RequestLoad(string scene) => pendingScene = scene;
		/// <summary>Loads a scene at once: everything not kept is destroyed, then the host builds it.</summary>
		public static void LoadScene(string scene) { pendingScene = scene; LoadNow(); }
		static void LoadNow()
		{
			string scene = pendingScene;
			pendingScene = null;
			foreach (var g in objects.Where(g => g.transform.parentT == null && !g.keep).ToList()) DestroyNow(g);
			coroutines.RemoveAll(c => !c.owner);
			toDestroy.Clear();
			Application.loadedLevelName = scene;
			Physics.ResetLayers();
			Write("Loaded scene " + scene);
			Building = true;
			try { SceneBuilder?.Invoke(scene); }
			finally { Building = false; }
			foreach (var g in Objects().Where(g => g.transform.parentT == null)) AwakeTree(g);
		}
	}
}
