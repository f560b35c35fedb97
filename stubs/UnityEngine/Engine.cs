// A plain stand-in for the Unity engine: the world, the frame loop, messages, coroutines and levels,
// driven by a host (the example or the tests) instead of the engine's player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The fixed frame step in seconds, before Time.timeScale.</summary>
		public const float step = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(string name, Action build)> levels = new List<(string, Action)>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<(MonoBehaviour owner, string method, double next, float rate)> invokes = new List<(MonoBehaviour, string, double, float)>();
		static readonly List<(Object target, double due)> doomed = new List<(Object, double)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static List<GameObject> built;
		internal static string pendingLevel;
		internal static double now;
		internal static int frame;
		internal static Touch[] touches = new Touch[0];
		internal static bool escape;

		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;
		/// <summary>Each sound that starts ("sound NAME"), each level that loads ("level NAME"), a quit ("quit") and a script's
		/// exception ("error CLASS.METHOD: EXCEPTION").</summary>
		public static event Action<string> Said;
		/// <summary>What the last frame's OnGUI drew: a label's text or a box's texture, and its clipped rectangle.</summary>
		public static readonly List<(string text, Texture image, Rect rect)> drawn = new List<(string, Texture, Rect)>();

		internal static void Say(string what) { if (Said != null) Said(what); }

		/// <summary>The build list: each scene's name and the method that builds it; the index is its place.</summary>
		public static void SetLevels(params (string name, Action build)[] scenes) { levels.Clear(); levels.AddRange(scenes); }

		/// <summary>Creates a template (prefab): it and its children live in no scene until instantiated.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name) { template = true }; }

		/// <summary>Clears the world, time and input; keeps the build list, PlayerPrefs and the scripts' static fields.</summary>
		public static void Reset()
		{
			objects.Clear(); routines.Clear(); invokes.Clear(); doomed.Clear(); drawn.Clear();
			Physics.Reset(); GUI.Reset();
			pendingLevel = null; now = 0; frame = 0; quit = false; escape = false; touches = new Touch[0];
			Time.timeScale = 1; Time.deltaTime = 0; AudioListener.pause = false; Application.loadedLevel = 0;
		}

		/// <summary>Opens the first scene, as the editor's Play does: no OnLevelWasLoaded.</summary>
		public static void Open(string name) { Load(name, false); Flush(); }

		/// <summary>Runs one frame with these touches (and the Escape key down, if escape).</summary>
		public static void Frame(bool escape = false, params Touch[] touches)
		{
			Engine.touches = touches; Engine.escape = escape;
			Time.deltaTime = step * Time.timeScale;
			now += Time.deltaTime;
			frame++;
			foreach (var b in Live<MonoBehaviour>())
				if (b.enabled && !b.started && b.gameObject.Active)
				{
					b.started = true;
					var routine = Call(b, "Start") as IEnumerator;
					if (routine != null) StartCoroutine(b, routine);
				}
			if (Time.timeScale > 0)
			{
				Each("FixedUpdate");
				Physics.Step();
			}
			Each("Update");
			RunRoutines();
			RunInvokes();
			var cam = Camera.main;
			if (cam != null)
				foreach (var r in Live<Renderer>())
				{
					bool visible = r.enabled && cam.Sees(r.transform.position);
					if (r.seen && !visible) Send(r.gameObject, "OnBecameInvisible");
					r.seen = visible;
				}
			drawn.Clear();
			GUI.Reset();
			Each("OnGUI");
			Flush();
			if (pendingLevel != null)
			{
				var level = pendingLevel;
				pendingLevel = null;
				Load(level, true);
				Flush();
			}
			Engine.touches = new Touch[0]; Engine.escape = false;
		}

		/// <summary>A snapshot of the components of type T on the objects in the scene.</summary>
		internal static List<T> Live<T>() { return objects.Where(g => g.Active).SelectMany(g => g.components.OfType<T>()).ToList(); }

		static void Each(string message)
		{
			foreach (var b in Live<MonoBehaviour>())
				if (b.started && b.enabled && b.gameObject.Active) Call(b, message);
		}

		static void Load(string name, bool announce)
		{
			int index = levels.FindIndex(l => l.name == name);
			if (index < 0) throw new ArgumentException("not in the build list: " + name);
			foreach (var g in objects.ToList())
				if (g.Active && g.transform.parent == null && !g.kept) Kill(g);
			built = new List<GameObject>();
			levels[index].build();
			var scene = built;
			built = null;
			Application.loadedLevel = index;
			Say("level " + name);
			Awake(scene);
			if (announce)
				for (int i = 0; i < objects.Count; i++)
					Send(objects[i], "OnLevelWasLoaded", index);
		}

		internal static void Created(GameObject g)
		{
			objects.Add(g);
			if (built != null) built.Add(g);
		}

		internal static void Added(GameObject g, Component c)
		{
			if (built == null && c is MonoBehaviour && g.Active) Awake(new List<GameObject> { g });
		}

		static void Awake(List<GameObject> list)
		{
			foreach (var g in list)
				foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
					if (g.Active && !b.awoken)
					{
						b.awoken = true;
						Call(b, "Awake");
					}
		}

		static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			if (!methods.TryGetValue((type, name), out m))
			{
				for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
				methods[(type, name)] = m;
			}
			return m;
		}

		/// <summary>Calls the behaviour's method of that name, if it has one; a method with no parameter gets no argument.
		/// An exception is reported as an error line, as the engine logs it, and the caller goes on.</summary>
		internal static object Call(MonoBehaviour b, string name, params object[] args)
		{
			var m = Method(b.GetType(), name);
			if (m == null) return null;
			try { return m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null); }
			catch (Exception e) { Error(b, name, e); return null; }
		}

		static void Error(MonoBehaviour b, string name, Exception e) { Say("error " + b.GetType().Name + "." + name + ": " + e.GetType().Name); }

		internal static void Send(GameObject g, string name, params object[] args)
		{
			foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
				if (g.Active) Call(b, name, args);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var c = new Coroutine { owner = owner, body = body };
			routines.Add(c);
			Resume(c);
			return c;
		}

		/// <summary>Runs the coroutine's next step; an exception ends it with an error line.</summary>
		static void Resume(Coroutine c)
		{
			try { if (!c.body.MoveNext()) { c.done = true; return; } }
			catch (Exception e)
			{
				var name = c.body.GetType().Name;
				Error(c.owner, name.StartsWith("<") ? name.Substring(1, name.IndexOf('>') - 1) : name, e);
				c.done = true;
				return;
			}
			c.wait = c.body.Current;
			c.since = frame;
			var w = c.wait as WaitForSeconds;
			if (w != null) c.until = now + w.seconds;
		}

		static void RunRoutines()
		{
			foreach (var c in routines.ToList())
			{
				if (!c.done && !c.owner.gameObject.destroyed && c.since < frame)
				{
					var child = c.wait as Coroutine;
					if (c.wait is WaitForSeconds && now < c.until - 1e-6 || child != null && !child.done) continue;
					Resume(c);
				}
				if (c.done || c.owner.gameObject.destroyed) routines.Remove(c);
			}
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float repeatRate)
		{
			invokes.Add((owner, method, now + time, repeatRate));
		}

		/// <summary>A disabled behaviour's invokes wait until it is enabled again.</summary>
		static void RunInvokes()
		{
			for (int i = 0; i < invokes.Count; i++)
			{
				var v = invokes[i];
				if (!v.owner.gameObject.Active) { invokes.RemoveAt(i--); continue; }
				if (!v.owner.enabled || now < v.next - 1e-6) continue;
				invokes[i] = (v.owner, v.method, v.next + v.rate, v.rate);
				Call(v.owner, v.method);
			}
		}

		internal static void Destroy(Object target, float delay)
		{
			doomed.Add((target, now + delay));
			var g = target as GameObject;
			if (delay <= 0 && g != null) Mark(g.transform);
		}

		static void Mark(Transform t)
		{
			t.gameObject.dying = true;
			foreach (var c in t.children) Mark(c);
		}

		/// <summary>The end of the frame: what is due to be destroyed goes.</summary>
		static void Flush()
		{
			var due = doomed.FindAll(d => d.due <= now + 1e-6);
			doomed.RemoveAll(d => d.due <= now + 1e-6);
			foreach (var d in due)
			{
				var c = d.target as Component;
				if (d.target is GameObject) Kill((GameObject)d.target);
				else if (c != null && !c.destroyed) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
		}

		static void Kill(GameObject g)
		{
			if (g.destroyed) return;
			foreach (var child in g.transform.children.ToList()) Kill(child.gameObject);
			g.transform.parent = null;
			g.destroyed = g.dying = true;
			foreach (var c in g.components) c.destroyed = true;
			objects.Remove(g);
		}

		/// <summary>A live deep copy of the original's hierarchy; fields that point inside it point at the copies.</summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copies = new List<GameObject>();
			Func<GameObject, Transform, GameObject> copy = null;
			copy = (g, parent) =>
			{
				var n = new GameObject(g.name) { tag = g.tag };
				n.transform.parent = parent;
				n.transform.localPosition = g.transform.localPosition;
				n.transform.localRotation = g.transform.localRotation;
				n.transform.localScale = g.transform.localScale;
				map[g] = n;
				map[g.transform] = n.transform;
				copies.Add(n);
				foreach (var c in g.components)
					if (!(c is Transform))
					{
						var k = c.Clone();
						n.Attach(k);
						map[c] = k;
					}
				foreach (var child in g.transform.children) copy(child.gameObject, n.transform);
				return n;
			};
			var root = copy(source, null);
			root.name = source.name + "(Clone)";
			root.transform.localPosition = position;
			root.transform.localRotation = rotation;
			foreach (var g in copies)
				foreach (var c in g.components)
					if (!(c is Transform))
					{
						Remap(c, map);
						c.Copied();
					}
			Awake(copies);
			return map[original];
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (var t = c.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var value = f.GetValue(c);
					Object found;
					var single = value as Object;
					if (!ReferenceEquals(single, null) && map.TryGetValue(single, out found)) f.SetValue(c, found);
					var array = value as Array;
					if (array != null && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
					{
						var fresh = (Array)array.Clone();
						for (int i = 0; i < fresh.Length; i++)
						{
							var item = fresh.GetValue(i) as Object;
							if (!ReferenceEquals(item, null) && map.TryGetValue(item, out found)) fresh.SetValue(found, i);
						}
						f.SetValue(c, fresh);
					}
				}
		}
	}
}
