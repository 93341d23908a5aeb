// Stand-in for Unity's UnityEngine.Object, GameObject, Component, Behaviour and MonoBehaviour:
// the members that the game's scripts call, holding state only. The player loop that calls the
// scripts' messages is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => o != null;

        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Unity's version adds the type in brackets after the name; this stub gives the name
        /// alone.
        /// </summary>
        public override string ToString() => name;

        /// <summary>Clones the whole tree of original (a GameObject or one of its components).</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject root = original is Component c ? c.gameObject : (GameObject)(Object)original;
            var map = new Dictionary<Object, Object>();
            GameObject copy = Cloner.CloneTree(root, map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Host.Enter(copy);
            return (T)map[original];
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj == null) return;
            // Unlike Unity, this stub sends no OnDisable or OnDestroy message to the destroyed
            // scripts.
            if (obj is GameObject go)
            {
                go.transform.SetParent(null, false);
                go.MarkDestroyed();
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Host.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (go is T t) return t;
                foreach (Component c in go.components)
                    if (c is T found) return found;
            }
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool asset;
        bool active = true;

        public string tag = "Untagged";

        public Transform transform { get; internal set; }

        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.Register(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool before = activeInHierarchy;
            active = value;
            if (!before && activeInHierarchy) Host.Enter(this);
            if (before && !activeInHierarchy) Host.Leave(this);
        }

        internal void SetActiveSilently(bool value) => active = value;

        internal void Attach(Component c)
        {
            c.gameObject = this;
            c.name = name;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            if (c is RectTransform rt)
            {
                Transform old = transform;
                rt.Take(old);
                components.Remove(old);
                transform = rt;
            }
            Attach(c);
            if (c is Behaviour b) Host.Added(b);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            Collect(this, found, includeInactive);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> found, bool includeInactive)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            found.AddRange(go.components.OfType<T>());
            foreach (Transform child in go.transform.children)
                Collect(child.gameObject, found, includeInactive);
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws for an
        /// undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Host.SceneObjects().FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);

        /// <summary>Calls the named method on this object's behaviours, with or without the value.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
                Host.Call(mb, methodName, value);
        }

        internal void MarkDestroyed()
        {
            foreach (Transform child in transform.children.ToList()) child.gameObject.MarkDestroyed();
            foreach (Component c in components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour mb) mb.coroutines.Clear();
            }
            destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);

        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;
        internal bool awoken;

        public bool enabled
        {
            get => enabledField;
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                if (this is MonoBehaviour mb && gameObject.activeInHierarchy && !gameObject.asset)
                {
                    if (value) Host.Wake(mb);
                    else Host.Call(mb, "OnDisable", null);
                }
            }
        }

        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public static void print(object message) => Debug.Log(message);

        /// <summary>Calls the named method after delay seconds of scaled time.</summary>
        public void Invoke(string methodName, float time) => Host.AddInvoke(this, methodName, time);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(routine);
            coroutines.Add(co);
            Host.Step(this, co);
            return co;
        }
    }

    public sealed class Coroutine
    {
        internal readonly IEnumerator routine;
        internal double resumeAt;
        internal int resumeFrame;
        internal bool done;

        internal Coroutine(IEnumerator routine) => this.routine = routine;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>Copies a tree of objects for Instantiate, pointing references inside it at the copies.</summary>
    static class Cloner
    {
        public static GameObject CloneTree(GameObject root, Dictionary<Object, Object> map)
        {
            var pairs = new List<(Component from, Component to)>();
            GameObject copy = CopyObjects(root, null, map, pairs);
            // Unlike Unity, which copies only serialized fields, this copies every instance field
            // that each script class declares, private and non-serialized ones too. Instances of
            // plain classes stay shared with the original instead of being copied.
            foreach (var (from, to) in pairs)
                for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(to, CopyValue(f.GetValue(from), map));
            return copy;
        }

        static GameObject CopyObjects(GameObject go, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            // The copy keeps the original's exact name, where Unity appends "(Clone)" to the new
            // root's name.
            var copy = new GameObject(go.name) { tag = go.tag };
            copy.SetActiveSilently(go.activeSelf);
            map[go] = copy;
            foreach (Component c in go.components)
            {
                Component cc;
                if (c is Transform t)
                {
                    if (t is RectTransform) copy.AddComponent<RectTransform>();
                    cc = copy.transform;
                    cc.transform.SetParent(parent, false);
                    copy.transform.localPosition = t.localPosition;
                    copy.transform.localRotation = t.localRotation;
                    if (t is RectTransform rt) ((RectTransform)cc).anchoredPosition = rt.anchoredPosition;
                }
                else
                {
                    cc = (Component)Activator.CreateInstance(c.GetType());
                    copy.Attach(cc);
                    if (c is Behaviour b) ((Behaviour)cc).enabledField = b.enabledField;
                    pairs.Add((c, cc));
                }
                map[c] = cc;
            }
            foreach (Transform child in go.transform.children)
                CopyObjects(child.gameObject, copy.transform, map, pairs);
            return copy;
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o:
                    return map.TryGetValue(o, out Object inTree) ? inTree : o;
                case Array a:
                    var arr = (Array)a.Clone();
                    for (int i = 0; i < arr.Length; i++) arr.SetValue(CopyValue(arr.GetValue(i), map), i);
                    return arr;
                case ICollection col when value.GetType().IsGenericType:
                    return Activator.CreateInstance(value.GetType(), col);
                default:
                    return value;
            }
        }
    }
}
