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
	/// <summary>Length given to an empty array of objects where the builder sets none.</summary>
	public const int ArraySize = 12;

	/// <summary>A new object named after the component, carrying it, its references filled.</summary>
	public static T Add<T>(Action<T> set = null) where T : MonoBehaviour
	{
		T c = new GameObject(typeof(T).Name).AddComponent<T>();
		set?.Invoke(c);
		return Fill(c);
	}

	/// <summary>A prefab: an asset carrying the components, only Instantiate brings it to life.</summary>
	public static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type t in components) Fill(go.AddComponent(t));
		return Host.Asset(go);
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
				Type ft = f.FieldType;
				if (typeof(Object).IsAssignableFrom(ft))
				{
					if ((Object)f.GetValue(c) == null) f.SetValue(c, Make(ft, f.Name, c.transform));
				}
				else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()))
				{
					Array a = (Array)f.GetValue(c);
					int size = sizes.Where(s => s.field == f.Name).Select(s => s.length).DefaultIfEmpty(a == null || a.Length == 0 ? ArraySize : a.Length).First();
					if (a == null || a.Length != size) a = Array.CreateInstance(ft.GetElementType(), size);
					for (int i = 0; i < size; i++)
						if ((Object)a.GetValue(i) == null) a.SetValue(Make(ft.GetElementType(), f.Name + "_" + i, c.transform), i);
					f.SetValue(c, a);
				}
			}
		return c;
	}

	static Object Make(Type type, string name, Transform parent)
	{
		if (type == typeof(GameObject) || type == typeof(Transform) || typeof(Component).IsAssignableFrom(type))
		{
			if (type.Assembly != typeof(Host).Assembly && type != typeof(GameObject))
			{
				Component existing = Host.SceneObjects().SelectMany(g => g.GetComponentsInChildren<Component>(true)).FirstOrDefault(type.IsInstanceOfType);
				if (existing != null) return existing;
			}
			GameObject go = new GameObject(name);
			go.transform.parent = parent;
			if (type == typeof(GameObject)) return go;
			if (type == typeof(Transform)) return go.transform;
			Component made = go.AddComponent(type);
			return made is MonoBehaviour && type.Assembly != typeof(Host).Assembly ? Fill(made) : made;
		}
		if (type == typeof(TextAsset)) return new TextAsset("") { name = name };
		Object asset = (Object)Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}
}
