using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// What a scene file would hold: objects carrying the game's components, and a blank object of
/// the right type, named after its field, for every inspector reference a builder leaves empty.
/// </summary>
public static class Blank
{
	/// <summary>Least length of an array of objects where the builder sets none.</summary>
	public const int ArraySize = 12;

	/// <summary>
	/// Public fields the game fills itself at run time: the inspector leaves them empty, arrays
	/// at the length the code indexes.
	/// </summary>
	static readonly Dictionary<string, int> runtime = new Dictionary<string, int>
	{
		{ "INS_OB_IN_PLAYERMM", 50 }, { "INS_OB_IN_PLAYERMM_RARE", 6 }, { "INS_OB_IN_ENEMYMM", 50 }, { "INS_OB_IN_ENEMYMM_BOSS", 0 },
		{ "OB_MM_Normal_Merge", 50 }, { "Target", 0 }, { "Enemys", 0 }, { "TriggerOb", 0 }, { "TriggerOb_All", 0 }, { "playerob", 0 },
	};

	/// <summary>A new object named after the component, carrying it, its references filled.</summary>
	public static T Add<T>(Action<T> set = null) where T : MonoBehaviour
	{
		T c = new GameObject(typeof(T).Name).AddComponent<T>();
		set?.Invoke(c);
		return Fill(c);
	}

	/// <summary>
	/// A prefab: an asset carrying the components (set up by setup, then filled), that only
	/// Instantiate brings to life.
	/// </summary>
	public static GameObject Prefab(string name, Action<GameObject> setup, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type t in components) go.AddComponent(t);
		setup?.Invoke(go);
		foreach (MonoBehaviour c in go.GetComponentsInChildren<MonoBehaviour>(true)) Fill(c);
		return Host.Asset(go);
	}

	/// <summary>A new object under parent.</summary>
	public static GameObject Child(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		return go;
	}

	/// <summary>An NGUI button on go: when tapped it sends function, with its number, to target.</summary>
	public static GameObject Button<T>(GameObject go, GameObject target, string function, int num = 0) where T : UIButtonMessageInt
	{
		T button = go.AddComponent<T>();
		button.target = target;
		button.functionName = function;
		button.num = num;
		return go;
	}

	/// <summary>A button named name under panel (on show only when the panel is), wired as Button wires it.</summary>
	public static GameObject Tap(string name, GameObject panel, GameObject target, string function, int num = 0)
	{
		return Button<UIButtonMessageInt>(Child(name, panel.transform), target, function, num);
	}

	/// <summary>Moves go under page, so that it is on show only when the page is.</summary>
	public static GameObject Under(GameObject go, GameObject page)
	{
		go.transform.parent = page.transform;
		return go;
	}

	/// <summary>Sub-pages under their page, hidden until the game's SetUI shows the one it is on.</summary>
	public static void Pages(GameObject page, GameObject[] subPages)
	{
		foreach (GameObject sub in subPages) Under(sub, page).SetActive(false);
	}

	/// <summary>The first count tab buttons of a page: the sprites the game tints, each sending its index.</summary>
	public static void Tabs(GameObject page, UISprite[] sprites, GameObject target, string function, int count)
	{
		for (int i = 0; i < count; i++) Button<UIButtonMessageInt>(Under(sprites[i].gameObject, page), target, function, i);
	}

	/// <summary>A row (or cell) named name on a tab, its references filled, arrays sized as given.</summary>
	public static GameObject Row<T>(GameObject tab, string name, Action<T> set, params (string field, int length)[] sizes) where T : MonoBehaviour
	{
		GameObject row = new GameObject(name);
		T c = row.AddComponent<T>();
		set(c);
		Fill(c, sizes);
		row.transform.parent = tab.transform;
		return row;
	}

	/// <summary>A popup prefab whose close button, Btn_Close, sends DesThis to the popup.</summary>
	public static GameObject Popup(string name, Action<GameObject> setup, Type component)
	{
		return Prefab(name, go =>
		{
			Tap("Btn_Close", go, go, "DesThis");
			setup?.Invoke(go);
		}, component);
	}

	/// <summary>A place in the scene, as a marker object there.</summary>
	public static Transform Point(string name, float x, float y)
	{
		Transform t = new GameObject(name).transform;
		t.position = new Vector3(x, y, 0f);
		return t;
	}

	public static TextAsset Csv(string name)
	{
		return new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", name + ".csv"))) { name = name };
	}

	/// <summary>Fills every empty public reference of the component with a blank object.</summary>
	public static T Fill<T>(T c, params (string field, int length)[] sizes) where T : Component
	{
		for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component) && t.Assembly != typeof(Host).Assembly; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				if (runtime.TryGetValue(f.Name, out int length))
				{
					if (f.FieldType.IsArray && f.GetValue(c) == null) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), length));
					continue;
				}
				Type ft = f.FieldType;
				if (typeof(Object).IsAssignableFrom(ft))
				{
					if ((Object)f.GetValue(c) == null) f.SetValue(c, Make(ft, f.Name, c.transform));
				}
				else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()) && ft.GetElementType().Assembly == typeof(Host).Assembly)
				{
					Array a = (Array)f.GetValue(c);
					int size = sizes.Where(s => s.field == f.Name).Select(s => s.length).DefaultIfEmpty(Math.Max(a == null ? 0 : a.Length, ArraySize)).First();
					if (a == null || a.Length != size)
					{
						Array resized = Array.CreateInstance(ft.GetElementType(), size);
						if (a != null) Array.Copy(a, resized, Math.Min(a.Length, size));
						a = resized;
					}
					for (int i = 0; i < size; i++)
						if ((Object)a.GetValue(i) == null) a.SetValue(Make(ft.GetElementType(), f.Name + "_" + i, c.transform), i);
					f.SetValue(c, a);
				}
			}
		return c;
	}

	static Object Make(Type type, string name, Transform parent)
	{
		if (type == typeof(GameObject) && (name.StartsWith("FX_") || name.StartsWith("EF_") || name.StartsWith("Effect")))
			return Effect(name);
		if (type == typeof(GameObject) || type == typeof(Transform) || typeof(Component).IsAssignableFrom(type))
		{
			if (type.Assembly != typeof(Host).Assembly && type != typeof(GameObject))
				// The game's own components are never blank: the one the scene holds, or none.
				return Host.SceneObjects().SelectMany(g => g.GetComponentsInChildren<Component>(true)).FirstOrDefault(type.IsInstanceOfType);
			GameObject go = new GameObject(name);
			go.transform.parent = parent;
			if (type == typeof(GameObject)) return go;
			if (type == typeof(Transform)) return go.transform;
			return go.AddComponent(type);
		}
		if (type == typeof(TextAsset)) return new TextAsset("") { name = name };
		Object asset = (Object)Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}

	/// <summary>An effect prefab: shows for a moment and goes, as the game's effects do.</summary>
	public static GameObject Effect(string name)
	{
		return Prefab(name, null, typeof(Des_Second));
	}
}
