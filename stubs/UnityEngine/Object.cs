// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what the game's scripts call, with Unity's meaning, plus the few
// host calls marked HOST. It is not the engine; see shared/STANDIN.md and the README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        internal virtual bool IsDestroyed()
        {
            return destroyed;
        }

        // Unity's fake null: a destroyed object compares equal to null and converts to false.
        static bool IsNull(Object o)
        {
            return (object)o == null || o.IsDestroyed();
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject copy = Clone(source, null, map);
            CopyFields(map);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return (Object)map[original];
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            copy.transform.SetParent(parent);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
                }
            }
            foreach (Transform child in source.transform.children)
            {
                Clone(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        // Each copied component gets the original's public field values; a value that points into
        // the copied tree points at the copy's object instead.
        static void CopyFields(Dictionary<object, object> map)
        {
            foreach (KeyValuePair<object, object> pair in map)
            {
                if (!(pair.Key is Component))
                {
                    continue;
                }
                // Only public fields are copied, unlike Unity, which also copies private fields
                // marked SerializeField.
                foreach (FieldInfo f in pair.Key.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
                }
            }
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            object mapped;
            if (value != null && map.TryGetValue(value, out mapped))
            {
                return mapped;
            }
            Array array = value as Array;
            if (array == null)
            {
                return value;
            }
            Array copy = (Array)array.Clone();
            for (int i = 0; i < copy.Length; i++)
            {
                copy.SetValue(Remap(array.GetValue(i), map), i);
            }
            return copy;
        }

        public static void Destroy(Object o)
        {
            Engine.toDestroy.Add(o);
        }

        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o is Component ? ((Component)o).gameObject : (GameObject)o;
            go.transform.root.gameObject.keep = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        // HOST: every component of type T on an active scene object.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            // Only components are searched, so asking for GameObject gives an empty array here,
            // while Unity returns the active game objects.
            List<T> found = new List<T>();
            foreach (Component c in Engine.components)
            {
                if (c is T && c.gameObject.activeInHierarchy)
                {
                    found.Add((T)(Object)c);
                }
            }
            return found.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true;
        internal bool keep;
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; private set; }

        // HOST: a new, active scene object.
        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        // HOST
        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        // What Unity's serializer gives a scene object: empty arrays and strings, not null.
        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (inScene)
            {
                Engine.components.Add(c);
            }
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.GetValue(c) == null && f.FieldType.IsArray)
                {
                    f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                }
                else if (f.GetValue(c) == null && f.FieldType == typeof(string))
                {
                    f.SetValue(c, "");
                }
            }
            return c;
        }

        public void SetActive(bool value)
        {
            // Only the flag changes; Unity would also call OnEnable or OnDisable on the object's
            // scripts.
            active = value;
        }

        // HOST
        public bool activeSelf
        {
            get { return active; }
        }

        // HOST
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public T GetComponentInParent<T>()
        {
            // Inactive objects are searched too, unlike Unity, which by default returns only
            // components on active game objects.
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        public static GameObject Find(string name)
        {
            // The name must match exactly; Unity also reads a name with slashes as a path.
            return Engine.objects.Find(o => o.activeInHierarchy && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null here, unlike Unity, which throws.
            return Engine.objects.Find(o => o.activeInHierarchy && o.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.FindAll(o => o.activeInHierarchy && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        internal override bool IsDestroyed()
        {
            return destroyed || gameObject.destroyed;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs to the first yield now; the frame resumes it after every Update.
        public void StartCoroutine(IEnumerator routine)
        {
            // Returns nothing, while Unity returns a Coroutine handle for StopCoroutine.
            if (routine.MoveNext())
            {
                Engine.coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
            }
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        /// <summary>
        /// No parent's rotation is combined into this, while Unity's rotation is the world
        /// rotation.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
        }

        public Transform root
        {
            get { return parent == null ? this : parent.root; }
        }

        public Vector3 position
        {
            // The parent's rotation and scale are ignored, while Unity applies both.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        // 2-D: the rotation is about z only.
        float Angle
        {
            get { return 2f * (float)Math.Atan2(rotation.z, rotation.w); }
        }

        public Vector3 right
        {
            get { return new Vector3((float)Math.Cos(Angle), (float)Math.Sin(Angle), 0); }
        }

        public Vector3 up
        {
            get { return new Vector3(-(float)Math.Sin(Angle), (float)Math.Cos(Angle), 0); }
        }

        public Vector3 forward
        {
            get { return new Vector3(0, 0, 1); }
        }

        // HOST
        public void SetParent(Transform newParent)
        {
            // Local position is kept, so world position moves with the new parent, while Unity's
            // SetParent keeps world position by default.
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
        }

        public Transform Find(string name)
        {
            // Only a direct child's exact name matches; Unity also takes a slash-separated path.
            return children.Find(c => c.name == name);
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }
    }
}
