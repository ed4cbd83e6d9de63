// A plain stand-in for the Unity engine: only what src/ and example/ call, all in memory.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

    public struct Color {

        public float r, g, b, a;

        public Color(float r, float g, float b, float a) {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color white => new Color(1, 1, 1, 1);
        public static Color red => new Color(1, 0, 0, 1);

        public override string ToString() {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Color32 {

        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static implicit operator Color(Color32 c) {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    public class Material {
        public Color color;
    }

    public static class PlayerPrefs {

        /// <summary>
        /// Values are held for this run only; Unity saves them between runs.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) {
            return ints.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value) {
            ints[key] = value;
        }
    }

    public class Object {

        /// <summary>
        /// The loaded scene's GameObjects and the kept ones.
        /// </summary>
        internal static List<GameObject> live = new List<GameObject>();

        /// <summary>
        /// At once: no more messages, not found any more.
        /// </summary>
        public static void Destroy(Object obj) {
            // Only a GameObject is removed, and at once. A component passed here stays, unlike
            // Unity, which removes it at the end of the frame.
            live.Remove(obj as GameObject);
        }

        public static void DontDestroyOnLoad(Object target) {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object {
            return live.SelectMany(g => g.behaviours.Prepend<Object>(g)).OfType<T>().ToArray();
        }

        internal static void UnloadScene() {
            live.RemoveAll(g => !g.kept);
        }
    }

    public class GameObject : Object {

        public Transform transform;
        internal bool kept;
        internal List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        public GameObject() {
            transform = new Transform { gameObject = this };
            live.Add(this);
        }

        /// <summary>
        /// Sends Awake, as the engine does.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new() {
            T behaviour = new T { gameObject = this };
            behaviours.Add(behaviour);
            // Only Awake is sent. Unity also calls OnEnable here, and Start before the first
            // Update, which this stub never sends.
            Send(behaviour, "Awake", null);
            return behaviour;
        }

        public void SendMessage(string methodName, object value = null) {
            behaviours.ForEach(b => Send(b, methodName, value));
        }

        /// <summary>
        /// Calls the named method, private or public, if there is one.
        /// </summary>
        static void Send(MonoBehaviour b, string methodName, object value) {
            MethodInfo m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(b, m.GetParameters().Length > 0 ? new[] { value } : null);
        }
    }

    public class Component : Object {
        public GameObject gameObject;
    }

    public class Transform : Component {
    }

    public class MonoBehaviour : Component {
    }

}
