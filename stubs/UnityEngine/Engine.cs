// Stand-in for Unity's engine services the game calls: Application and scene loading, Time,
// Input, PlayerPrefs kept in a file, Camera, 2D colliders and raycasts, WWW (a real HTTP GET),
// Debug; sound, animation and drawing components do nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace UnityEngine
{
	public enum SystemLanguage { English, Korean, Japanese, Chinese, Thai, Indonesian, Russian, Vietnamese, Portuguese, German, Unknown }
	public enum KeyCode { None, Escape }
	public enum PlayMode { StopSameLayer, StopAll }

	public static class Application
	{
		/// <summary>The device language.</summary>
		public static SystemLanguage systemLanguage { get; } = SystemLanguage.English;
		public static string loadedLevelName { get { return Host.LoadedLevel; } }
		public static int targetFrameRate { get; set; } = -1;
		public static void LoadLevel(string name) { Host.LoadLevel(name); }
		public static void OpenURL(string url)
		{
			Host.OpenedUrls.Add(url);
			Debug.Log("OpenURL " + url);
		}
		public static void Quit() { Host.Quit(); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 720 in this stub, while Unity reports the real screen width in pixels.
		/// </summary>
		public static int width { get; } = 720;
	}

	public sealed class QualitySettings
	{
		public static int vSyncCount { get; set; }
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "Host"; } }
	}

	public static class Input
	{
		internal static bool buttonDown, buttonUp;
		internal static KeyCode keyDown;
		/// <summary>The pointer, in world units (screen and world are the same here).</summary>
		public static Vector3 mousePosition { get; set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == keyDown; }
		internal static void Clear() { buttonDown = buttonUp = false; keyDown = KeyCode.None; }
	}

	/// <summary>Kept as JSON in prefs.json of the player's folder.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;
		static bool dirty;

		internal static void Open(string folder)
		{
			Directory.CreateDirectory(folder);
			file = Path.Combine(folder, "prefs.json");
			values = File.Exists(file)
				? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(file), new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None })
				: new Dictionary<string, object>();
			foreach (string k in values.Keys.ToList()) if (values[k] is long l) values[k] = (int)l;
			dirty = false;
		}
		internal static void Flush()
		{
			if (!dirty || file == null) return;
			File.WriteAllText(file, JsonConvert.SerializeObject(values));
			dirty = false;
		}
		static void Set(string key, object value) { values[key] = value; dirty = true; }

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { dirty |= values.Remove(key); }
		public static void DeleteAll() { values.Clear(); dirty = true; }
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
	}

	public static class Debug
	{
		public static void Log(object message) { if (!Host.Quiet) Console.WriteLine(message); }
		public static void LogError(object message)
		{
			Host.Errors.Add(message + "");
			Console.Error.WriteLine("ERROR: " + message);
		}
		public static void LogException(Exception e) { LogError(e); }
	}

	public class Camera : Behaviour
	{
		static Camera fallback;
		/// <summary>The camera tagged MainCamera, or a plain one where the scene has none.</summary>
		public static Camera main
		{
			get
			{
				Camera cam = Host.SceneObjects().Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
				if (cam != null) return cam;
				// Unity gives null when no active camera is tagged MainCamera; this stub instead
				// makes one untagged camera once and hands it back every time.
				if (fallback == null) fallback = Host.Asset(new GameObject("Main Camera")).AddComponent<Camera>();
				return fallback;
			}
		}
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, position.y, -10f), new Vector3(0f, 0f, 1f)); }
		/// <summary>
		/// These three conversions return the point unchanged, unlike Unity, which maps it through
		/// the camera's projection.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
		public Vector3 ViewportToWorldPoint(Vector3 position) { return position; }
		public Vector3 WorldToViewportPoint(Vector3 position) { return position; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}
	public class BoxCollider : Collider { }

	/// <summary>A box of size (scaled by the transform) around the object's position.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1f, 1f);
		public Vector2 offset;
		public bool isTrigger;

		internal bool Contains(Vector2 p)
		{
			Vector3 c = transform.position + (Vector3)offset, s = Scale();
			return Math.Abs(p.x - c.x) <= size.x * s.x / 2f && Math.Abs(p.y - c.y) <= size.y * s.y / 2f;
		}
		internal bool Overlaps(Collider2D o)
		{
			Vector3 a = transform.position + (Vector3)offset, b = o.transform.position + (Vector3)o.offset, sa = Scale(), sb = o.Scale();
			return Math.Abs(a.x - b.x) * 2f <= size.x * sa.x + o.size.x * sb.x && Math.Abs(a.y - b.y) * 2f <= size.y * sa.y + o.size.y * sb.y;
		}
		Vector3 Scale()
		{
			Vector3 s = new Vector3(1f, 1f, 1f);
			for (Transform t = transform; t != null; t = t.parent)
				s = new Vector3(s.x * Math.Abs(t.localScale.x), s.y * Math.Abs(t.localScale.y), 1f);
			return s;
		}
	}
	public class Collision2D { }

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
	}

	public static class Physics2D
	{
		/// <summary>The last-made active collider whose box holds the origin.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			// The direction is ignored here, so only a collider holding the origin is found,
			// whereas Unity's Raycast also hits colliders further along the ray.
			return new RaycastHit2D { collider = Host.Colliders().LastOrDefault(c => c.Contains(origin)) };
		}
	}

	/// <summary>A force gives a speed (mass 1, Unity's 0.02 s physics step); no gravity, no drag.</summary>
	public sealed class Rigidbody2D : Component
	{
		bool kinematic;
		public Vector2 velocity { get; set; }
		public bool isKinematic
		{
			get { return kinematic; }
			set { kinematic = value; if (value) velocity = Vector2.zero; }
		}
		public void AddForce(Vector2 force) { if (!kinematic) velocity = velocity + force * 0.02f; }
	}

	public class Renderer : Component
	{
		public int sortingOrder { get; set; }
	}
	public sealed class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
		public Sprite sprite { get; set; }
	}
	public sealed class TextMesh : Component
	{
		public string text { get; set; }
	}
	public sealed class GUIText : Behaviour { }

	public sealed class Sprite : Object { }
	public class Texture : Object { }
	public sealed class Texture2D : Texture { }
	public sealed class Font : Object { }
	public sealed class AudioClip : Object { }
	public sealed class AnimationClip : Object { }
	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }
		public string text { get; }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool mute { get; set; }
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying turns true and never back, unlike Unity, where it clears when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void PlayOneShot(AudioClip clip) { }
	}

	public class Animator : Behaviour
	{
		public void SetBool(string name, bool value) { }
		public void SetTrigger(string name) { }
	}

	public sealed class AnimationState
	{
		public float speed { get; set; } = 1f;
	}

	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public bool Play() { return true; }
		public bool Play(string animation, PlayMode mode) { return true; }
		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState();
				return s;
			}
		}
		public IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }
	}

	public class GUI
	{
		/// <summary>
		/// Always false and nothing is drawn, whereas Unity draws the button and returns true on
		/// the frame it is clicked.
		/// </summary>
		public static bool Button(Rect position, string text) { return false; }
		public static void Label(Rect position, string text) { }
	}

	/// <summary>A real HTTP GET, started at once; error is set when it fails.</summary>
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> request;

		public WWW(string url)
		{
			request = Task.Run(async () =>
			{
				using (HttpResponseMessage response = await client.GetAsync(url))
				{
					response.EnsureSuccessStatusCode();
					return await response.Content.ReadAsStringAsync();
				}
			});
		}
		public bool isDone { get { return request.IsCompleted; } }
		public string error
		{
			get { return !request.IsCompleted ? null : request.IsFaulted ? request.Exception.GetBaseException().Message : null; }
		}
		public string text { get { return isDone && !request.IsFaulted ? request.Result : ""; } }
		/// <summary>
		/// A new empty Texture2D each call, holding none of the downloaded data, unlike Unity's
		/// WWW, which decodes the response into the texture.
		/// </summary>
		public Texture2D texture { get { return new Texture2D(); } }
		public void Dispose() { }
	}

	/// <summary>Android's Java bridge: there is no Java runtime here, so calls reach nothing.</summary>
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { Debug.Log("AndroidJavaObject " + className + " (no Java runtime here)"); }
		/// <summary>
		/// Gives default(T), such as 0 or null, where Unity reads the Java class's static field.
		/// </summary>
		public T GetStatic<T>(string fieldName) { return default(T); }
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

namespace UnityEngine.UI
{
	/// <summary>Imported by some scripts and otherwise unused.</summary>
	internal static class Namespace { }
}
