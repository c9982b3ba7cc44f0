// Stand-in for the Unity engine (UnityEngine): objects, game objects, components and behaviours,
// written from the game's calls only. No rendering; the frame loop is in Loop.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public string name
        {
            get { return this is Component c ? c.gameObject.objectName : objectName; }
            set { if (this is Component c) c.gameObject.objectName = value; else objectName = value; }
        }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name; }

        public static T Instantiate<T>(T original) where T : Object { return (T)Copy(original, null); }

        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Copy(original, parent); }

        /// <summary>
        /// worldPositionStays is ignored here; Unity keeps the copy's world position when it is
        /// true.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Copy(original, parent); }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            T copy = (T)Copy(original, parent);
            GameObject go = copy as GameObject ?? (copy as Component)?.gameObject;
            // This stub sets the position as a local position and ignores the rotation, whereas
            // Unity places the copy at that world position and rotation.
            if (go != null) go.transform.localPosition = position;
            return copy;
        }

        static Object Copy(Object original, Transform parent)
        {
            if (original is ScriptableObject) return (Object)original.MemberwiseClone();
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = GameObjectCopier.Copy(source, parent);
            if (original is GameObject) return copy;
            return copy.components[source.components.IndexOf((Component)original)];
        }

        public static void Destroy(Object o)
        {
            if (IsNull(o)) return;
            // Destroying a Transform here destroys its whole GameObject; Unity refuses to destroy
            // a Transform and logs an error.
            Loop.pendingDestroy.Add(o is Component c && !(o is Transform) ? c : (Object)(o as GameObject ?? ((Component)o).gameObject));
        }

        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? ((Component)o).gameObject;
            // This stub keeps the root of the hierarchy; Unity applies DontDestroyOnLoad only to
            // root objects and warns for the others.
            go.transform.root.gameObject.keep = true;
        }
    }

    public class ScriptableObject : Object { }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Loop.Routine> routines = new List<Loop.Routine>();

        public void Invoke(string methodName, float time) { Loop.invokes.Add(new Loop.Timed(this, methodName, Time.time + time)); }

        public void CancelInvoke(string methodName) { Loop.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Loop.Routine r = new Loop.Routine(this, routine);
            routines.Add(r);
            r.Step();
            return new Coroutine();
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Loop.Find(GetType(), methodName).Invoke(this, null));
        }
    }

    public class Coroutine { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep, asset;
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, whereas Unity gives a plain Transform to
            // objects created this way.
            components.Add(new RectTransform { gameObject = this });
            Loop.Created(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value && activeInHierarchy) Loop.Activated(this);
        }

        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour m) Loop.Added(m);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t && !c.destroyed) return t;
            return default(T);
        }

        /// <summary>
        /// Inactive children are searched too here; Unity's GetComponentInChildren skips inactive
        /// objects by default.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            if (found != null) return found;
            foreach (Transform child in transform.children)
            {
                found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public static GameObject Find(string name)
        {
            // Matches the name only; Unity's GameObject.Find also accepts a path separated by
            // slashes.
            return Loop.sceneObjects.Find(go => go.name == name && go.activeInHierarchy && !go.destroyed);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined gives an empty array here, unlike Unity, which throws.
            return Loop.sceneObjects.FindAll(go => go.tag == tag && go.activeInHierarchy && !go.destroyed).ToArray();
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }

        public void SetParent(Transform newParent) { SetParent(newParent, false); }

        /// <summary>
        /// worldPositionStays is ignored and localPosition is never adjusted; in Unity, the
        /// one-argument SetParent keeps the world position.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
        }

        public Transform GetChild(int index) { return children[index]; }

        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.children.Find(t => t.gameObject.name == part);
                if (current == null) return null;
            }
            return current;
        }

        public void SetSiblingIndex(int index)
        {
            if (parentTransform == null) return;
            parentTransform.children.Remove(this);
            parentTransform.children.Insert(Math.Min(index, parentTransform.children.Count), this);
        }

        /// <summary>
        /// Angles are added to eulerAngles directly here, not turned in local space as Unity does.
        /// </summary>
        public void Rotate(float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }

        internal IEnumerable<GameObject> Hierarchy()
        {
            yield return gameObject;
            foreach (Transform child in children.ToArray()) foreach (GameObject go in child.Hierarchy()) yield return go;
        }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    static class GameObjectCopier
    {
        // Unity's Instantiate: a copy of the whole hierarchy, with references into it pointing at the copies.
        internal static GameObject Copy(GameObject source, Transform parent)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<GameObject> made = new List<GameObject>();
            GameObject copy = CopyObjects(source, map, made);
            foreach (GameObject go in made)
                foreach (Component c in go.components) Remap(c, map);
            copy.transform.SetParent(parent, false);
            Loop.Instantiated(copy);
            return copy;
        }

        static GameObject CopyObjects(GameObject source, Dictionary<Object, Object> map, List<GameObject> made)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            map[source] = copy;
            made.Add(copy);
            for (int i = 0; i < source.components.Count; i++)
            {
                Component from = source.components[i];
                if (from.destroyed) continue;
                Component to = i == 0 ? copy.components[0] : (Component)Activator.CreateInstance(from.GetType());
                CopyFields(from, to);
                to.gameObject = copy;
                if (i > 0) copy.components.Add(to);
                map[from] = to;
            }
            Transform t = copy.transform;
            foreach (Transform child in source.transform.children)
                CopyObjects(child.gameObject, map, made).transform.SetParent(t, false);
            return copy;
        }

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (; type != null && type != typeof(Component) && type != typeof(MonoBehaviour); type = type.BaseType)
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (Serialized(f)) yield return f;
        }

        static bool Serialized(FieldInfo f)
        {
            if (f.DeclaringType.Assembly == typeof(Object).Assembly) return !(f.Name == "children" || f.Name.Contains("parentTransform"));
            // Only public fields of game scripts are copied here; Unity also copies private fields
            // marked SerializeField.
            return f.IsPublic;
        }

        static void CopyFields(Component from, Component to)
        {
            foreach (FieldInfo f in Fields(from.GetType()))
            {
                object value = f.GetValue(from);
                if (value is Array a) value = a.Clone();
                else if (value is IList list && value.GetType().IsGenericType) value = Activator.CreateInstance(value.GetType(), list);
                f.SetValue(to, value);
            }
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Fields(c.GetType()))
            {
                object value = f.GetValue(c);
                if (value is Object o && map.TryGetValue(o, out Object copy)) f.SetValue(c, copy);
                else if (value is IList list)
                    for (int i = 0; i < list.Count; i++)
                        if (list[i] is Object e && map.TryGetValue(e, out Object ec)) list[i] = ec;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName;
        public string menuName;
    }
}
