using UnityEngine;

/// <summary>
/// Class that creates singletons with these requirements:
///     - Will clear its instance automatically on application quit
///     - It has an Instance static property for accessing it
///     - Custom singletons should provide their own Awake function and init stuff there.
/// </summary>
/// <typeparam name="T">Type of singleton to be created.</typeparam>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {
    private static T instance;

    /// <summary>
    /// Instance of the singleton contained
    /// in the scene.
    /// Will create one if one does
    /// not exist.
    /// </summary>
    public static T Instance {
        get {
            // Unity's == null is also true for a destroyed object, so a destroyed instance is
            // found again or replaced.
            if (instance == null) {
                instance = FindObjectOfType<T>();
                    if (instance == null) {
                        // When none exists in the scene, a persistent GameObject named "_" plus
                        // the type name is created.
                        GameObject go = new GameObject();
                        instance = go.AddComponent<T>();
                        go.name = "_" + typeof(T).ToString();
                        DontDestroyOnLoad(go);
                    }
            }

            return instance;
        }
    }

    void OnApplicationQuit() {
        // A later Instance call will search for or create the object again.
        instance = null;
    }
}
