// Stand-in for the Unity engine's static services: Time, Input, Screen, Application, PlayerPrefs
// (in memory), Debug (into the host's log), the orthographic Camera and the immediate-mode GUI.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float timeScale = 1;
		public static int frameCount { get; private set; }
		/// <summary>
		/// Counts only the summed unscaled steps of Advance, not wall-clock time as in Unity, so it
		/// stands still between frames.
		/// </summary>
		public static float realtimeSinceStartup => unscaledTime;
		internal static void Advance(float step)
		{
			frameCount++;
			unscaledTime += step;
			deltaTime = step * timeScale;
			time += deltaTime;
		}
		internal static void Reset() { time = deltaTime = unscaledTime = 0; frameCount = 0; timeScale = 1; }
	}

	public enum KeyCode { None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, Menu = 319, Mouse0 = 323 }

	public static class Input
	{
		static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
		static readonly HashSet<string> keys = new HashSet<string>();
		/// <summary>
		/// Settable here so the host can move the pointer; Unity's Input.mousePosition is
		/// read-only.
		/// </summary>
		public static Vector3 mousePosition { get; set; }
		/// <summary>Presses or releases a mouse button; Down/Up are true for the frame that follows.</summary>
		public static void SetButton(int b, bool pressed)
		{
			if (held[b] == pressed) return;
			held[b] = pressed;
			if (pressed) down[b] = true; else up[b] = true;
		}
		/// <summary>Holds a key for the next frame.</summary>
		public static void PressKey(string name) => keys.Add(name.ToLowerInvariant());
		internal static void EndFrame() { Array.Clear(down, 0, 3); Array.Clear(up, 0, 3); keys.Clear(); }
		internal static void Reset() { EndFrame(); Array.Clear(held, 0, 3); mousePosition = Vector3.zero; }
		public static bool GetMouseButton(int b) => held[b];
		public static bool GetMouseButtonDown(int b) => down[b];
		public static bool GetMouseButtonUp(int b) => up[b];
		public static bool GetKey(string name) => keys.Contains(name.ToLowerInvariant());
		public static bool GetKey(KeyCode k) => GetKey(k.ToString());
		public static bool GetKeyDown(KeyCode k) => GetKey(k);
		public static bool GetKeyDown(string name) => GetKey(name);
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed, writable size in pixels; Unity's Screen.width and height are read-only and
		/// report the real display.
		/// </summary>
		public static int width = 480, height = 800;
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, MetroPlayerX86 = 18, MetroPlayerX64 = 19, MetroPlayerARM = 20 }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string bundleIdentifier = "com.game.bubbleshooter";
		public static string productName = "Bubble Shooter";
		public static int targetFrameRate = -1;
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel => Player.SceneNames.IndexOf(loadedLevelName);
		public static void LoadLevel(string name)
		{
			if (!Player.SceneNames.Contains(name)) { Debug.LogError("Level '" + name + "' couldn't be loaded"); return; }
			Player.RequestLoad(name);
		}
		public static void LoadLevel(int index) => LoadLevel(Player.SceneNames[index]);
		/// <summary>
		/// The returned operation is new and nothing here sets its isDone, so it stays false,
		/// unlike Unity's, which turns true once the scene has loaded.
		/// </summary>
		public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name); return new AsyncOperation(); }
		public static AsyncOperation LoadLevelAsync(int index) { LoadLevel(index); return new AsyncOperation(); }
		public static void OpenURL(string url) => Player.Write("OpenURL: " + url);
		public static void Quit() => Player.Write("Quit");
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int def = 0) => values.TryGetValue(key, out var v) && v is int i ? i : def;
		public static void SetInt(string key, int v) => values[key] = v;
		public static string GetString(string key, string def = "") => values.TryGetValue(key, out var v) && v is string s ? s : def;
		public static void SetString(string key, string v) => values[key] = v;
		public static float GetFloat(string key, float def = 0) => values.TryGetValue(key, out var v) && v is float f ? f : def;
		public static void SetFloat(string key, float v) => values[key] = v;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteKey(string key) => values.Remove(key);
		public static void DeleteAll() => values.Clear();
		/// <summary>
		/// Does nothing, because values live only in memory; Unity writes them to disk.
		/// </summary>
		public static void Save() { }
	}

	public static class Debug
	{
		public static void Log(object m) => Player.Write(m?.ToString() ?? "Null");
		public static void LogWarning(object m) => Player.Write("Warning: " + m);
		public static void LogError(object m) => Player.Write("Error: " + m);
		public static void Break() => Player.Write("Debug.Break");
	}

	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5, nearClipPlane = 0.3f, farClipPlane = 1000, fieldOfView = 60;
		public Rect rect = new Rect(0, 0, 1, 1);
		public Color backgroundColor = Color.black;
		public static Camera main => Player.Objects().Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
		public float aspect => (float)Screen.width / Screen.height;
		float HalfH => orthographicSize;
		float HalfW => orthographicSize * aspect;
		/// <summary>
		/// Ignores the camera's rotation, rect and orthographic flag, always mapping as an
		/// unrotated orthographic view; Unity takes all three into account.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (s.x / Screen.width * 2 - 1) * HalfW, p.y + (s.y / Screen.height * 2 - 1) * HalfH, p.z + s.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 p = transform.position;
			return new Vector3(((w.x - p.x) / HalfW + 1) / 2 * Screen.width, ((w.y - p.y) / HalfH + 1) / 2 * Screen.height, w.z - p.z);
		}
		public Ray ScreenPointToRay(Vector3 s) => new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane)), Vector3.forward);
	}

	public static class GUI
	{
		public static Color color = Color.white, contentColor = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		/// <summary>What OnGUI drew this frame (for the host's `show`).</summary>
		public static readonly List<string> Drawn = new List<string>();
		internal static void BeginFrame() { Drawn.Clear(); color = contentColor = Color.white; matrix = Matrix4x4.identity; }
		public static void DrawTexture(Rect r, Texture t)
		{
			Vector3 a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint(new Vector3(r.x + r.width, r.y + r.height, 0));
			Drawn.Add($"texture {(t ? t.name : "(none)")} from {a} to {b} colour {color}");
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			var p = new Vector3(pivot.x, pivot.y, 0);
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.identity, Vector3.one) * Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, angle), Vector3.one) * Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivot)
		{
			var p = new Vector3(pivot.x, pivot.y, 0);
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.identity, Vector3.one) * Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scale.x, scale.y, 1)) * Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}
}
