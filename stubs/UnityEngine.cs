// Stand-in for the parts of Unity's UnityEngine, UnityEngine.UI and UnityEngine.SceneManagement
// that the game's scripts call. Unity is the host and is not rebuilt here: there is no rendering,
// no frame loop and no inspector. A scene is the list of GameObjects made since it was loaded, and
// PlayerPrefs keeps its keys in PlayerPrefs.json in the working folder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<RectTransform>();
            SceneManagement.SceneManager.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public string tag { get; set; }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public static GameObject Find(string name)
        {
            return SceneManagement.SceneManager.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            // Only flips the flag. Unity also runs Awake and OnEnable on the first activation, and
            // OnEnable or OnDisable on each change.
            active = value;
        }

        /// <summary>Calls the method of that name, public or not, on every component.</summary>
        public void SendMessage(string methodName)
        {
            // A method that no component has is skipped silently here. Unity's SendMessage by
            // default reports an error when nothing receives it.
            foreach (Component component in components.ToList())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                if (method != null)
                {
                    method.Invoke(component, null);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public new string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount { get { return children.Count; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>A direct child by name, shown or hidden; null when there is none.</summary>
        public Transform Find(string childName)
        {
            return children.FirstOrDefault(c => c.name == childName);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
        /// <summary>
        /// Always centred and as big as sizeDelta. In Unity this holds only for a centred pivot
        /// with anchors that meet.
        /// </summary>
        public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class RectOffset
    {
        public int left, right, top, bottom;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
    }

    public static class Mathf
    {
        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Sprite : Object
    {
    }

    /// <summary>Keys and strings, written to PlayerPrefs.json in the working folder on Save and
    /// read from it on first use.</summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.json";
        private static Dictionary<string, string> keys;

        private static Dictionary<string, string> Keys
        {
            get
            {
                if (keys == null)
                {
                    keys = System.IO.File.Exists(FileName)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(FileName))
                        : new Dictionary<string, string>();
                }
                return keys;
            }
        }

        public static bool HasKey(string key) { return Keys.ContainsKey(key); }
        public static string GetString(string key) { return Keys.TryGetValue(key, out string value) ? value : ""; }
        public static void SetString(string key, string value) { Keys[key] = value; }
        public static void Save() { System.IO.File.WriteAllText(FileName, JsonSerializer.Serialize(Keys)); }

        public static void DeleteAll()
        {
            Keys.Clear();
            System.IO.File.Delete(FileName);
        }
    }

    /// <summary>Public fields only, through System.Text.Json; Unity object references (sprites,
    /// GameObjects) are left out.</summary>
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions
        {
            IncludeFields = true,
            TypeInfoResolver = new DefaultJsonTypeInfoResolver
            {
                Modifiers =
                {
                    info =>
                    {
                        if (info.Kind != JsonTypeInfoKind.Object) return;
                        for (int i = info.Properties.Count - 1; i >= 0; i--)
                        {
                            JsonPropertyInfo property = info.Properties[i];
                            // Only public fields are kept, so private fields marked SerializeField
                            // are left out, which Unity's JsonUtility writes.
                            if (!(property.AttributeProvider is FieldInfo) || typeof(Object).IsAssignableFrom(property.PropertyType))
                            {
                                info.Properties.RemoveAt(i);
                            }
                        }
                    }
                }
            }
        };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), Options);
        }

        /// <summary>Sets each public field of the object that the JSON names; the others stay.</summary>
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            JsonObject saved = JsonNode.Parse(json).AsObject();
            foreach (FieldInfo field in objectToOverwrite.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (saved.TryGetPropertyValue(field.Name, out JsonNode value))
                {
                    field.SetValue(objectToOverwrite, value.Deserialize(field.FieldType, Options));
                }
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName, int order)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
    }

    public class Button : MonoBehaviour
    {
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class InputField : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class GridLayoutGroup : MonoBehaviour
    {
        public Vector2 spacing { get; set; }
        public RectOffset padding { get; set; } = new RectOffset();
        public Vector2 cellSize { get; set; }
        public RectTransform rectTransform { get { return (RectTransform)transform; } }

        /// <summary>
        /// Computes nothing in this stub. Unity's GridLayoutGroup works out the group's minimum and
        /// preferred width from its children here.
        /// </summary>
        public virtual void CalculateLayoutInputHorizontal()
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static Scene active;

        /// <summary>Starts a new, empty scene of that name: the objects of the old one are gone.</summary>
        public static void LoadScene(string sceneName)
        {
            // The old objects go at once and the new scene starts empty. Unity loads the scene's
            // saved objects and finishes the load in the next frame.
            objects.Clear();
            active = new Scene { name = sceneName };
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}
