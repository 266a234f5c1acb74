// The engine stand-in's own runtime (not Unity's API): the frame loop that runs the game's
// scripts in Unity's order (Awake, OnEnable, Start, Update, coroutines, triggers, Destroy, scene
// load), SendMessage by reflection, Instantiate, and the calls the example and the tests use to act
// as the host: register scene builders, run frames, deliver clicks, drags and keys, quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly List<Action> nextFrame = new List<Action>();
		static int suspended;
		static string pendingLevel;
		static bool loaded;

		/// <summary>Seconds of game time per frame at timeScale 1.</summary>
		public static float FrameStep = 1f / 30f;
		public static int FrameCount { get; private set; }
		public static float GameTime { get; private set; }
		public static string LoadedLevel { get; private set; } = "";
		public static bool QuitRequested { get; internal set; }
		/// <summary>Errors and exceptions the game logged (Unity logs them and goes on).</summary>
		public static readonly List<string> Errors = new List<string>();
		/// <summary>Every URL the game opened with Application.OpenURL.</summary>
		public static readonly List<string> OpenedUrls = new List<string>();
		public static bool Quiet;

		/// <summary>Empties the world and keeps PlayerPrefs in prefsFolder (a player folder).</summary>
		public static void Reset(string prefsFolder)
		{
			foreach (GameObject go in scene.ToArray()) DestroyNow(go);
			scene.Clear(); behaviours.Clear(); coroutines.Clear(); destroyQueue.Clear(); touching.Clear();
			Errors.Clear(); OpenedUrls.Clear(); nextFrame.Clear();
			pendingLevel = null; loaded = false; LoadedLevel = ""; QuitRequested = false; FrameCount = 0; GameTime = 0f;
			Time.timeScale = 1f; Time.deltaTime = 0f; Input.Clear();
			PlayerPrefs.Open(prefsFolder);
		}

		public static void Register(string sceneName, Action build) { builders[sceneName] = build; }

		/// <summary>Loads a scene now, as Unity loads the first scene of the build.</summary>
		public static void Load(string sceneName) { pendingLevel = sceneName; LoadPending(); }

		/// <summary>Marks a built object as a prefab: an asset that only Instantiate brings to life.</summary>
		public static GameObject Asset(GameObject go)
		{
			foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
			{
				t.gameObject.isAsset = true;
				scene.Remove(t.gameObject);
			}
			return go;
		}

		public static IEnumerable<GameObject> SceneObjects() { return scene.Where(g => !g.destroyed); }

		public static void RunSeconds(float seconds)
		{
			for (int i = Mathf.CeilToInt(seconds / FrameStep); i > 0 && !QuitRequested; i--) Step();
		}

		/// <summary>One frame: Start, Update, triggers, coroutines, destroys, then a scene load.</summary>
		public static void Step()
		{
			if (QuitRequested) return; // no frame runs after the player has quit
			FrameCount++;
			// Each frame advances by the fixed FrameStep times timeScale, so 1/30 s at timeScale
			// 1, 1/60 s at 0.5 and 0 at 0, while Unity measures the real time of each frame.
			Time.deltaTime = FrameStep * Time.timeScale;
			GameTime += Time.deltaTime;
			Action[] due = nextFrame.ToArray();
			nextFrame.Clear();
			foreach (Action a in due)
				try { a(); }
				catch (Exception e) { Debug.LogException(e); }
			loaded = false;
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (Live(mb) && !mb.started)
				{
					mb.started = true;
					if (Call(mb, "Start") is IEnumerator routine) StartCoroutine(mb, routine, "Start");
				}
			// Start and Update are the only per-frame calls here. FixedUpdate, LateUpdate and
			// OnGUI are never called, while Unity calls all three.
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (Live(mb) && mb.started) Call(mb, "Update");
			// A non-kinematic Rigidbody2D moves in a straight line by velocity times deltaTime
			// once per frame, after Update. For example, velocity (2, 0) at 1/30 s moves it about
			// 0.067 per frame. There is no gravity and no collision response, whereas Unity pulls
			// dynamic bodies down by gravityScale times Physics2D.gravity and steps them in fixed
			// updates.
			foreach (GameObject go in scene.ToArray())
				if (go.activeInHierarchy && go.GetComponent<Rigidbody2D>() is Rigidbody2D body && !body.isKinematic)
					go.transform.position = go.transform.position + (Vector3)body.velocity * Time.deltaTime;
			Triggers();
			foreach (Coroutine co in coroutines.ToArray()) Resume(co);
			coroutines.RemoveAll(c => c.done);
			Input.Clear();
			for (int i = 0; i < destroyQueue.Count; i++)
				if (destroyQueue[i].Value <= GameTime)
				{
					Object obj = destroyQueue[i].Key;
					destroyQueue.RemoveAt(i--);
					DestroyNow(obj);
				}
			behaviours.RemoveAll(b => b.destroyed);
			PlayerPrefs.Flush();
			if (pendingLevel != null) LoadPending();
		}

		/// <summary>An NGUI tap: OnClick to the active object of that name.</summary>
		public static bool Click(string objectName)
		{
			Settle();
			GameObject go = GameObject.Find(objectName);
			if (go == null) { Debug.LogError("No active object named " + objectName); return false; }
			Tap(go);
			return true;
		}

		/// <summary>
		/// Taps the button on show that sends method (with that number, when given) to the object
		/// named objectName; false, and nothing happens, when no such button is on show.
		/// </summary>
		public static bool Press(string objectName, string method, int? number)
		{
			Settle();
			MonoBehaviour button = Buttons().FirstOrDefault(b => Sends(b, out GameObject target, out string function, out int num)
				&& target.name == objectName && function == method && (number == null || number == num));
			if (button == null) return false;
			Tap(button.gameObject);
			return true;
		}

		/// <summary>
		/// The buttons on show: each enabled component of an active object that sends a message
		/// (a target and a function name), whose collider is not switched off.
		/// </summary>
		public static IEnumerable<MonoBehaviour> Buttons()
		{
			foreach (GameObject go in SceneObjects().Where(g => g.activeInHierarchy).ToArray())
				if (go.GetComponent<Collider>() is not Collider box || box.enabled)
					foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>())
						if (mb.enabled && Sends(mb, out _, out _, out _)) yield return mb;
		}

		/// <summary>What a button sends: its function to its target (itself when none), with its number.</summary>
		public static bool Sends(MonoBehaviour button, out GameObject target, out string function, out int num)
		{
			Type t = button.GetType();
			target = t.GetField("target")?.GetValue(button) as GameObject;
			if (target == null) target = button.gameObject;
			function = t.GetField("functionName")?.GetValue(button) as string;
			// The number a button sends is the first int it declares (num, Mon_Index, Rune_numb, ...).
			FieldInfo number = null;
			for (; number == null && t != typeof(MonoBehaviour); t = t.BaseType)
				number = t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).FirstOrDefault(f => f.FieldType == typeof(int));
			num = number == null ? 0 : (int)number.GetValue(button);
			return !string.IsNullOrEmpty(function);
		}

		/// <summary>NGUI's tap reaches no object whose collider is switched off.</summary>
		static void Tap(GameObject go)
		{
			Collider box = go.GetComponent<Collider>();
			if (box == null || box.enabled) go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			Step();
		}

		/// <summary>Input and the screen wait for the Start pass of a scene that has just loaded.</summary>
		public static void Settle() { while (loaded && !QuitRequested) Step(); }

		/// <summary>Press at from, move to to over a few frames, release there.</summary>
		public static void Drag(Vector3 from, Vector3 to)
		{
			Settle();
			Input.mousePosition = from;
			Input.buttonDown = true;
			Step();
			for (int i = 1; i <= 5; i++)
			{
				Input.mousePosition = Vector3.Lerp(from, to, i / 5f);
				Step();
			}
			Input.buttonUp = true;
			Step();
		}

		public static void Key(KeyCode key) { Settle(); Input.keyDown = key; Step(); }

		/// <summary>The player leaves the game: pause and quit messages, then the prefs are written.</summary>
		public static void Quit()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed) Invoke(mb, "OnApplicationPause", true, false);
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed) Invoke(mb, "OnApplicationQuit", null, false);
			PlayerPrefs.Flush();
			// Quitting stops at these messages. Objects are not destroyed, so no OnDisable or
			// OnDestroy runs, while Unity calls both as it tears the scene down on quit.
			QuitRequested = true;
		}

		internal static void Register(GameObject go) { scene.Add(go); }
		internal static void NextFrame(Action action) { nextFrame.Add(action); }

		static bool Live(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.enabled && !mb.go.isAsset && mb.go.activeInHierarchy;
		}

		internal static void Added(Component c)
		{
			if (!(c is MonoBehaviour mb)) return;
			behaviours.Add(mb);
			if (suspended == 0 && !mb.go.isAsset && mb.go.activeInHierarchy) Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			if (mb.enabled && !mb.onEnableCalled && !mb.destroyed && mb.go.activeInHierarchy)
			{
				mb.onEnableCalled = true;
				Call(mb, "OnEnable");
			}
		}

		static void Sleep(MonoBehaviour mb)
		{
			if (!mb.onEnableCalled) return;
			mb.onEnableCalled = false;
			Call(mb, "OnDisable");
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (suspended > 0 || go.isAsset) return;
			foreach (GameObject g in Tree(go))
			{
				if (nowActive != g.activeInHierarchy) continue;
				foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray())
				{
					if (nowActive) Wake(mb);
					else
					{
						Sleep(mb);
						StopCoroutines(mb, null);
					}
				}
			}
		}

		internal static void EnabledChanged(Behaviour b, bool value)
		{
			if (suspended > 0 || !(b is MonoBehaviour mb) || mb.go.isAsset || !mb.go.activeInHierarchy) return;
			if (value) Wake(mb);
			else Sleep(mb);
		}

		static List<GameObject> Tree(GameObject root)
		{
			List<GameObject> all = new List<GameObject> { root };
			for (int i = 0; i < all.Count; i++) all.AddRange(all[i].transform.children.Select(t => t.gameObject));
			return all;
		}

		// ---- messages ----

		static MethodInfo Find(Type type, string name, Type argType)
		{
			if (methods.TryGetValue((type, name, argType), out MethodInfo found)) return found;
			MethodInfo none = null, one = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (m.Name != name) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0) none = none ?? m;
					else if (ps.Length == 1 && argType != null && ps[0].ParameterType.IsAssignableFrom(argType)) one = one ?? m;
					else if (ps.Length == 1) found = found ?? m;
				}
			found = one ?? none ?? found;
			methods[(type, name, argType)] = found;
			return found;
		}

		static object Call(MonoBehaviour mb, string name) { return Invoke(mb, name, null, false); }

		/// <summary>Calls the named method of a behaviour; returns null when it has none.</summary>
		internal static object Invoke(MonoBehaviour mb, string name, object value, bool report)
		{
			MethodInfo m = Find(mb.GetType(), name, value?.GetType());
			if (m == null)
			{
				if (report) Debug.LogError(mb.GetType().Name + " has no method " + name);
				return null;
			}
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
			if (args != null && (value == null || !m.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
			{
				Debug.LogError("Failed to call function " + name + " of class " + mb.GetType().Name + ": wrong parameter " + (value?.GetType().Name ?? "none"));
				return null;
			}
			try { return m.Invoke(mb, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return null;
		}

		internal static void Send(GameObject go, string name, object value, bool require, bool startCoroutines)
		{
			int receivers = 0;
			if (go.activeInHierarchy)
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
				{
					if (mb.destroyed || Find(mb.GetType(), name, value?.GetType()) == null) continue;
					receivers++;
					if (Invoke(mb, name, value, false) is IEnumerator routine && startCoroutines) StartCoroutine(mb, routine, name);
				}
			if (receivers == 0 && require) Debug.LogError("SendMessage " + name + " has no receiver! (" + go.name + ")");
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine co = new Coroutine { owner = owner, methodName = name };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)owner && (name == null || co.methodName == name)) co.done = true;
		}

		static void Resume(Coroutine co)
		{
			if (co.done) return;
			if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; return; }
			if (FrameCount < co.readyFrame) return;
			switch (co.waitFor)
			{
				case WaitForSeconds w when GameTime < co.resumeAt: return;
				case WWW www when !www.isDone: return;
				case Coroutine other when !other.done: return;
			}
			Advance(co);
		}

		static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); co.done = true; return; }
				if (!moved)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) co.done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator inner) { co.stack.Push(inner); continue; }
				co.waitFor = y;
				co.readyFrame = FrameCount + 1;
				if (y is WaitForSeconds w) co.resumeAt = GameTime + w.seconds;
				return;
			}
		}

		// ---- physics 2D ----

		internal static IEnumerable<Collider2D> Colliders()
		{
			foreach (GameObject go in scene.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider2D col && col.enabled) yield return col;
		}

		static void Triggers()
		{
			Collider2D[] all = Colliders().ToArray();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
					if ((all[i].isTrigger || all[j].isTrigger) && all[i].Overlaps(all[j]) && now.Add((all[i], all[j])) && !touching.Contains((all[i], all[j])))
					{
						if (all[i].gameObject.activeInHierarchy) Send(all[i].gameObject, "OnTriggerEnter2D", all[j], false, true);
						if (all[j].gameObject.activeInHierarchy) Send(all[j].gameObject, "OnTriggerEnter2D", all[i], false, true);
					}
			touching = now;
		}

		// ---- creation and destruction ----

		internal static T Instantiate<T>(T original, (Vector3, Quaternion)? place) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			suspended++;
			GameObject clone;
			try
			{
				clone = Clone(source, null, map);
				foreach (KeyValuePair<Object, Object> pair in map.ToArray())
					if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
			}
			finally { suspended--; }
			clone.name = source.name + "(Clone)";
			if (place.HasValue)
			{
				clone.transform.position = place.Value.Item1;
				clone.transform.rotation = place.Value.Item2;
			}
			foreach (GameObject g in Tree(clone))
				if (g.activeInHierarchy)
					foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray()) Wake(mb);
			return (T)map[original];
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name) { tag = source.tag };
			go.activeSelfFlag = source.activeSelfFlag;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.rotation = source.transform.rotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				if (!(c is Transform)) map[c] = go.AddComponent(c.GetType());
			foreach (Transform child in source.transform.children.ToArray()) Clone(child.gameObject, go.transform, map);
			return go;
		}

		static readonly Assembly stubs = typeof(Host).Assembly;

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if ((f.IsPublic || t.Assembly == stubs) && !f.IsNotSerialized && !f.IsInitOnly)
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (value is Array a)
			{
				Array copy = (Array)a.Clone();
				if (a.Rank == 1 && !a.GetType().GetElementType().IsValueType)
					for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, GameTime + t));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			// A Transform passed here is ignored without a message, while Unity refuses to destroy
			// a Transform and logs an error.
			if (obj is GameObject go)
			{
				go.transform.parent = null;
				foreach (GameObject g in Tree(go))
				{
					foreach (Component c in g.components.ToArray()) DestroyComponent(c);
					g.destroyed = true;
					scene.Remove(g);
				}
			}
			else if (obj is Component c && !(c is Transform))
			{
				DestroyComponent(c);
				c.gameObject.components.Remove(c);
			}
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb && !mb.go.isAsset)
			{
				Sleep(mb);
				StopCoroutines(mb, null);
				if (mb.awoken) Call(mb, "OnDestroy");
			}
			c.destroyed = true;
		}

		internal static void LoadLevel(string name) { pendingLevel = name; }

		static void LoadPending()
		{
			string name = pendingLevel;
			pendingLevel = null;
			if (!builders.TryGetValue(name, out Action build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded: no builder is registered for it");
				return;
			}
			foreach (GameObject go in scene.ToArray())
				if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			loaded = true;
			LoadedLevel = builders.Keys.First(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
			int first = behaviours.Count;
			suspended++;
			try { build(); }
			finally { suspended--; }
			foreach (MonoBehaviour mb in behaviours.Skip(first).ToArray())
				if (!mb.destroyed && !mb.go.isAsset && mb.go.activeInHierarchy) Wake(mb);
		}
	}
}
