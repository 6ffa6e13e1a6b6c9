// Stand-in for the Unity engine: only the members that src/, the example and the tests call.
// Host does the engine's own part: it lets time pass for coroutines and sets serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public class Object
    {
        public string name;

        // Copies the hierarchy: names, layers, active state, components with their fields, children.
        public static GameObject Instantiate(GameObject original)
        {
            // The copy keeps the original's name, while Unity names an instance with "(Clone)"
            // appended.
            var copy = new GameObject(original.name) { layer = original.layer };
            copy.SetActive(original.activeSelf);
            copy.transform.localPosition = original.transform.localPosition;
            foreach (var component in original.components.Where(c => !(c is Transform)))
            {
                copy.components.Add(component.CloneFor(copy));
            }
            foreach (var child in original.transform.children)
            {
                Instantiate(child.gameObject).transform.parent = copy.transform;
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject _gameObject;

        public GameObject gameObject { get { return _gameObject; } }
        public Transform transform { get { return _gameObject.transform; } }

        public T GetComponent<T>()
        {
            return _gameObject.GetComponent<T>();
        }

        internal Component CloneFor(GameObject owner)
        {
            // MemberwiseClone copies fields shallowly, so a copied component still points at
            // objects of the original hierarchy; Unity remaps references inside the copied
            // hierarchy to the copies.
            var copy = (Component)MemberwiseClone();
            copy._gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Host.Resume(routine);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool _activeSelf = true;

        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform { get { return GetComponent<Transform>(); } }
        public bool activeSelf { get { return _activeSelf; } }

        public void SetActive(bool value)
        {
            _activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // Runs the component's Awake, as the engine does.
        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component._gameObject = this;
            components.Add(component);
            // Awake runs even when this GameObject is inactive, while Unity waits until the object
            // is active; OnEnable and Start are never called here.
            var awake = Host.Member<MethodInfo>(componentType, "Awake");
            if (awake != null)
            {
                awake.Invoke(component, null);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>(false).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !_activeSelf)
            {
                return new T[0];
            }
            return components.OfType<T>()
                .Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>(includeInactive)))
                .ToArray();
        }

        // How NGUI delivers OnClick and OnPress: every component with a method of that name gets it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                var method = Host.Member<MethodInfo>(component.GetType(), methodName);
                if (method != null)
                {
                    // A method name that no component has is ignored silently, whereas Unity's
                    // default SendMessage logs an error when nothing receives it.
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;

        public Vector3 localPosition;

        public Transform parent
        {
            get { return _parent; }
            set
            {
                if (_parent != null)
                {
                    _parent.children.Remove(this);
                }
                _parent = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        public Transform Find(string childName)
        {
            // Only direct children are matched, by exact name; Unity's Find also accepts a path
            // such as "a/b".
            return children.FirstOrDefault(c => c.gameObject.name == childName);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
        }
    }

    // Named by JKUIButtonInterface only.
    public struct Bounds
    {
    }

    public class Animator : Component
    {
        readonly Dictionary<string, int> _integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            _integers[name] = value;
        }

        public int GetInteger(string name)
        {
            int value;
            return _integers.TryGetValue(name, out value) ? value : 0;
        }
    }

    public class SpriteRenderer : Component
    {
        public int sortingOrder;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    public struct LayerMask
    {
        // The engine's built-in layers.
        public static int NameToLayer(string layerName)
        {
            switch (layerName)
            {
                case "Default": return 0;
                case "TransparentFX": return 1;
                case "Ignore Raycast": return 2;
                case "Water": return 4;
                case "UI": return 5;
                // Only the built-in layers are known, so a layer defined in a Unity project's
                // settings also gives -1 here.
                default: return -1;
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Assets are files under Resources/ beside the program. A GameObject is a text file naming its
    // components, one type a line; any other asset is a blank file that loads as an object of its name.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var name = Path.GetFileName(path);
            var file = Directory.Exists(folder) ? Directory.GetFiles(folder, name + ".*").FirstOrDefault() : null;
            if (file == null)
            {
                return null;
            }
            if (typeof(T) != typeof(GameObject))
            {
                var asset = (T)Activator.CreateInstance(typeof(T));
                asset.name = name;
                return asset;
            }
            var gameObject = new GameObject(name);
            foreach (var typeName in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l != ""))
            {
                gameObject.AddComponent(AppDomain.CurrentDomain.GetAssemblies()
                    .Select(a => a.GetType(typeName)).First(t => t != null));
            }
            return gameObject as T;
        }
    }

    // The engine's part that a scene and its player loop do.
    public static class Host
    {
        static readonly List<KeyValuePair<float, IEnumerator>> _waiting = new List<KeyValuePair<float, IEnumerator>>();

        // Lets the seconds pass, resuming each coroutine when its WaitForSeconds falls due.
        public static void PassSeconds(float seconds)
        {
            var end = Time.time + seconds;
            while (_waiting.Count > 0 && _waiting.Min(w => w.Key) <= end)
            {
                var due = _waiting.OrderBy(w => w.Key).First();
                _waiting.Remove(due);
                Time.time = due.Key;
                Resume(due.Value);
            }
            Time.time = end;
        }

        // Sets a [SerializeField] field by name, as loading a scene does.
        public static void SetField(object target, string fieldName, object value)
        {
            Member<FieldInfo>(target.GetType(), fieldName).SetValue(target, value);
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                var wait = routine.Current as WaitForSeconds;
                // A yield of anything other than WaitForSeconds waits for the next PassSeconds,
                // and a due coroutine resumes with Time.time at exactly its due time, unlike
                // Unity, which resumes coroutines once per frame.
                _waiting.Add(new KeyValuePair<float, IEnumerator>(Time.time + (wait == null ? 0 : wait.seconds), routine));
            }
        }

        internal static T Member<T>(Type type, string name) where T : MemberInfo
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (; type != null; type = type.BaseType)
            {
                var member = type.GetMember(name, flags).OfType<T>().FirstOrDefault();
                if (member != null)
                {
                    return member;
                }
            }
            return null;
        }
    }
}
