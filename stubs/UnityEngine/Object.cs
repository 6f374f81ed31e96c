// Stand-in for the Unity engine's object model: Object (with Unity's null semantics), GameObject,
// Component, Behaviour, MonoBehaviour and Transform. Instantiate clones a whole object tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		string ownName = "";
		internal bool destroyed;
		internal readonly int id = ++lastId;
		public int GetInstanceID() => id;
		public virtual string name { get => ownName; set => ownName = value; }

		static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool la = Alive(a), lb = Alive(b);
			if (!la || !lb) return la == lb;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => Alive(o);
		public override bool Equals(object o) => o is Object u ? this == u : o == null && !Alive(this);
		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		public override string ToString() => name + " (" + GetType().Name + ")";

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject copy = Cloner.Clone(src, position, rotation);
			// The copy's first component of the original's type is returned, so with two
			// components of one type it may not be the one that matches the original, unlike
			// Unity.
			if (original is Component c) return copy.GetComponents().First(k => k.GetType() == c.GetType());
			return copy;
		}
		/// <summary>
		/// Null original throws NullReferenceException in this stub, where Unity throws
		/// ArgumentException.
		/// </summary>
		public static Object Instantiate(Object original) => Instantiate(original, (original as GameObject ?? (original as Component).gameObject).transform.position, (original as GameObject ?? (original as Component).gameObject).transform.rotation);

		public static void Destroy(Object obj) => Destroy(obj, 0);
		public static void Destroy(Object obj, float t)
		{
			if (!obj) return;
			Player.ScheduleDestroy(obj, t);
		}
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go) go.transform.root.gameObject.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true, keep, isAsset;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			AddInternal(new Transform());
			if (!asset) Player.Register(this);
		}
		/// <summary>An object kept out of the scene, as a prefab asset is (used by the host).</summary>
		public static GameObject Prefab(string name) => new GameObject(name, true);

		internal void AddInternal(Component c) { c.go = this; components.Add(c); }
		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeInHierarchy => !destroyed && !isAsset && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool isPrefabAsset => transform.root.gameObject.isAsset;
		public bool active => activeSelf;

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			// Activation only runs Awake here; Unity also calls OnEnable, and OnDisable on
			// deactivation, which this stub does not send.
			if (value) Player.AwakeTree(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));
		public Component AddComponent(Type t)
		{
			var c = (Component)Activator.CreateInstance(t);
			AddInternal(c);
			foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			c.OnAdded();
			if (activeInHierarchy) Player.Awake(c);
			return c;
		}
		internal IEnumerable<Component> GetComponents() => components.Where(c => !c.destroyed);
		public Component GetComponent(Type t) => GetComponents().FirstOrDefault(t.IsInstanceOfType);
		public T GetComponent<T>() where T : class => GetComponents().OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>() where T : class
		{
			var own = activeInHierarchy || isPrefabAsset ? GetComponent<T>() : null;
			if (own != null) return own;
			foreach (var ch in transform.children)
				if (!ch.destroyed && (ch.gameObject.activeInHierarchy || isPrefabAsset))
				{
					var r = ch.gameObject.GetComponentInChildren<T>();
					if (r != null) return r;
				}
			return null;
		}
		public T GetComponentInParent<T>() where T : class
		{
			for (var t = transform; t != null; t = t.parent)
			{
				var r = t.gameObject.GetComponent<T>();
				if (r != null) return r;
			}
			return null;
		}
		public void SendMessage(string method) => Player.Send(this, method, null);

		/// <summary>
		/// The whole name is compared; unlike Unity, a name containing '/' is not read as a
		/// hierarchy path.
		/// </summary>
		public static GameObject Find(string name) => Player.Objects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		/// <summary>
		/// An undefined tag gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Player.Objects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		internal GameObject go;
		internal virtual void OnAdded() { }
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public override string name { get => go.name; set => go.name = value; }
		public string tag { get => go.tag; set => go.tag = value; }
		public T GetComponent<T>() where T : class => go.GetComponent<T>();
		public Component GetComponent(Type t) => go.GetComponent(t);
		public T GetComponentInChildren<T>() where T : class => go.GetComponentInChildren<T>();
		public T GetComponentInParent<T>() where T : class => go.GetComponentInParent<T>();
		public void SendMessage(string method) => go.SendMessage(method);
		/// <summary>A shallow copy for Instantiate; references are remapped by the cloner.</summary>
		internal virtual Component CloneFor(GameObject target)
		{
			var c = (Component)MemberwiseClone();
			c.go = target;
			return c;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field in this stub: setting it calls no OnEnable or OnDisable, as Unity's
		/// enabled property does.
		/// </summary>
		public bool enabled = true;
		public bool isActiveAndEnabled => enabled && go.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public static void print(object message) => Debug.Log(message);
		public Coroutine StartCoroutine(IEnumerator routine) => Player.StartCoroutine(this, routine);
		public Coroutine StartCoroutine(string methodName)
		{
			var m = Player.FindMethod(GetType(), methodName);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}
		public void StopCoroutine(string methodName) => Player.StopCoroutines(this, methodName);
		public void StopAllCoroutines() => Player.StopCoroutines(this, null);
		public void Invoke(string methodName, float time) => Player.Schedule(time, this, () => Player.Call(this, methodName));

		internal override Component CloneFor(GameObject target)
		{
			// As Unity: a new instance (field initialisers run) given the serialised fields only.
			var c = (MonoBehaviour)Activator.CreateInstance(GetType());
			c.go = target;
			c.enabled = enabled;
			for (var t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Cloner.Serialized(f)) f.SetValue(c, Cloner.CopyValue(f.GetValue(this)));
			return c;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal float resumeAt;
		internal bool stopped;
		internal string method;
		internal Coroutine waiter;
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal override Component CloneFor(GameObject target)
		{
			var t = (Transform)base.CloneFor(target);
			t.children = new List<Transform>();
			t.parentT = null;
			return t;
		}

		public Transform parent
		{
			get => parentT;
			set
			{
				// As Unity's parent setter: the world position, rotation and scale stay.
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				parentT?.children.Remove(this);
				parentT = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
				Vector3 ps = value ? value.lossyScale : Vector3.one;
				localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
			}
		}
		public void SetParent(Transform p, bool worldPositionStays = true)
		{
			if (worldPositionStays) { parent = p; return; }
			parentT?.children.Remove(this);
			parentT = p;
			p?.children.Add(this);
		}
		static float Div(float a, float b) => Math.Abs(b) < 1e-9f ? a : a / b;

		public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
		public int childCount => children.Count;
		public Transform GetChild(int i) => children[i];
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
		/// <summary>
		/// Only direct children are matched by name; Unity's Transform.Find also takes a path such
		/// as "a/b".
		/// </summary>
		public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);

		public Quaternion rotation
		{
			get => parentT == null ? localRotation : parentT.rotation * localRotation;
			set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
		}
		public Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);
		public Vector3 TransformPoint(Vector3 p) => rotation * Vector3.Scale(lossyScale, p) + position;
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 q = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(Div(q.x, s.x), Div(q.y, s.y), Div(q.z, s.z));
		}
		public Vector3 position
		{
			get => parentT == null ? localPosition : parentT.TransformPoint(localPosition);
			set => localPosition = parentT == null ? value : parentT.InverseTransformPoint(value);
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 TransformDirection(Vector3 d) => rotation * d;
		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
		public void Rotate(Vector3 e) => Rotate(e.x, e.y, e.z);
		public void Translate(Vector3 v) => position = position + TransformDirection(v);
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
	}

	/// <summary>Clones object trees for Instantiate: the serialised state, with references inside the tree pointing at the copies.</summary>
	static class Cloner
	{
		public static GameObject Clone(GameObject src, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(src, map);
			foreach (var pair in map)
				if (pair.Value is Component c) Remap(c, map);
			copy.name = src.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			foreach (var g in Descendants(copy)) Player.Register(g);
			Player.AwakeTree(copy);
			return copy;
		}
		static IEnumerable<GameObject> Descendants(GameObject g)
		{
			yield return g;
			foreach (var c in g.transform.children)
				foreach (var d in Descendants(c.gameObject)) yield return d;
		}
		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name, true) { tag = src.tag, layer = src.layer };
			g.isAsset = false;
			g.activeSelf = src.activeSelf;
			g.components.Clear();
			map[src] = g;
			foreach (var c in src.GetComponents())
			{
				var k = c.CloneFor(g);
				g.components.Add(k);
				map[c] = k;
			}
			foreach (var ch in src.transform.children.Where(t => !t.destroyed))
			{
				var cg = CopyTree(ch.gameObject, map);
				cg.transform.parentT = g.transform;
				g.transform.children.Add(cg.transform);
			}
			return g;
		}
		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (var t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.Name == "go" || f.Name == "parentT" || f.Name == "children") continue;
					object v = f.GetValue(c);
					if (v is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
					else if (v is Object[] arr) for (int i = 0; i < arr.Length; i++) { if (arr[i] != null && map.TryGetValue(arr[i], out var m)) arr[i] = m; }
					else if (v is IList list && v.GetType().IsGenericType && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
						for (int i = 0; i < list.Count; i++) { if (list[i] is Object e && map.TryGetValue(e, out var m)) list[i] = m; }
				}
		}
		public static bool Serialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized) return false;
			if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
			var t = f.FieldType;
			if (t.IsArray) return t.GetArrayRank() == 1;
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return true;
			// Any type marked serialisable passes, Dictionary included, though Unity's serialiser
			// skips dictionaries.
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.Namespace == "UnityEngine" && t.IsValueType || t.IsSerializable;
		}
		public static object CopyValue(object v)
		{
			if (v is Array a) return a.Clone();
			if (v is IList l && v.GetType().IsGenericType) return Activator.CreateInstance(v.GetType(), l);
			// A serialisable class value comes back as the same reference, so original and clone
			// share it; Unity copies its serialised contents.
			return v;
		}
	}
}
