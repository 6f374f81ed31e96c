// Stand-in for the Unity engine's renderer, audio, animation, text and asset classes: plain holders
// of what the scripts set, which the host's `show` prints. Sounds played are printed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture
	{
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; name = "Texture2D"; }
	}
	public class Sprite : Object
	{
		public Bounds bounds = new Bounds(Vector3.zero, new Vector3(1, 1, 0.2f));
		/// <summary>A blank placeholder sprite of the given size in world units.</summary>
		public static Sprite Blank(string name, float w = 1, float h = 1) => new Sprite { name = name, bounds = new Bounds(Vector3.zero, new Vector3(w, h, 0.2f)) };
	}
	public class TextAsset : Object
	{
		public string text;
		public TextAsset(string text) { this.text = text; }
	}
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}
	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Texture mainTexture;
		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
		public Color GetColor(string prop) => colors.TryGetValue(prop, out var c) ? c : Color.white;
		public void SetColor(string prop, Color c) => colors[prop] = c;
		// The stand-in hands out no property ids (Shader.PropertyToID), so an id names none of its textures.
		public void SetTexture(int id, Texture t) { }
		public void SetTexture(string prop, Texture t) { if (prop == "_MainTex") mainTexture = t; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;
		public string sortingLayerName = "Default";
		public int sortingOrder;
		public Material material { get => mat ?? (mat = new Material { name = "Material" }); set => mat = value; }
		internal override Component CloneFor(GameObject target)
		{
			var r = (Renderer)base.CloneFor(target);
			if (mat != null) { r.mat = new Material { name = mat.name, mainTexture = mat.mainTexture }; r.mat.color = mat.color; }
			return r;
		}
	}
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
	public class MeshRenderer : Renderer { }
	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[2];
		public bool useWorldSpace = true;
		public float startWidth, endWidth;
		public Color startColor = Color.white, endColor = Color.white;
		public void SetVertexCount(int n) { Array.Resize(ref positions, n); }
		public void SetPosition(int i, Vector3 p) { positions[i] = p; }
		public void SetWidth(float a, float b) { startWidth = a; endWidth = b; }
		public void SetColors(Color a, Color b) { startColor = a; endColor = b; }
	}
	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake;
		public float volume = 1;
		public bool isPlaying;
		public void Play()
		{
			isPlaying = true;
			Player.Write("Sound: " + (clip ? clip.name : "(none)") + " on " + name);
		}
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public string lastTrigger;
		/// <summary>What the game's clips do by animation events: trigger → (method on this object, after seconds). Set by the scene.</summary>
		public List<(string trigger, string method, float delay)> events = new List<(string, string, float)>();
		/// <summary>What the game's clips change on their object (scale, place, shown children): trigger → (change, after seconds). Set by the scene; trigger "" is the clip that plays when the object is enabled.</summary>
		public List<(string trigger, Action<GameObject> change, float delay)> curves = new List<(string, Action<GameObject>, float)>();
		internal override Component CloneFor(GameObject target)
		{
			var a = (Animator)base.CloneFor(target);
			a.events = new List<(string, string, float)>(events);
			a.curves = new List<(string, Action<GameObject>, float)>(curves);
			typeof(Animator).GetField("parameters").SetValue(a, new Dictionary<string, object>(parameters));
			return a;
		}
		public void SetTrigger(string t)
		{
			lastTrigger = t;
			foreach (var e in events.Where(e => e.trigger == t))
				Player.Schedule(e.delay, this, () => { if (enabled && gameObject.activeInHierarchy) Player.Send(gameObject, e.method, null, true); });
			foreach (var c in curves.Where(c => c.trigger == t))
				Player.Schedule(c.delay, this, () => { if (enabled && gameObject.activeInHierarchy) c.change(gameObject); });
		}
		/// <summary>The object was enabled: its default clip ("") plays from the start.</summary>
		internal void Enter() { if (events.Exists(e => e.trigger == "") || curves.Exists(c => c.trigger == "")) SetTrigger(""); }
		public void SetInteger(string n, int v) => parameters[n] = v;
		public void SetBool(string n, bool v) => parameters[n] = v;
		public void SetFloat(string n, float v) => parameters[n] = v;
		public int GetInteger(string n) => parameters.TryGetValue(n, out var v) ? (int)v : 0;
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public float duration = 1;
		float born = -1;
		internal override void OnAdded() { born = Time.time; }
		internal override Component CloneFor(GameObject target) { var p = (ParticleSystem)base.CloneFor(target); p.born = Time.time; return p; }
		public bool IsAlive() => Time.time - born < duration;
		public void Play() { born = Time.time; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone;
	}

	public static class Resources
	{
		/// <summary>Assets the host provides by path; anything else loads as nothing.</summary>
		public static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();
		public static Object Load(string path) => Assets.TryGetValue(path, out var o) ? o : null;
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type t) { type = t; }
	}
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
}
