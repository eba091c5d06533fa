// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with a real hierarchy and Unity's lifecycle messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        static bool IsNull(Object o)
        {
            return (object)o == null || o.destroyed;
        }

        // Unity's rule: a destroyed object compares equal to null.
        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x), yNull = IsNull(y);
            if (xNull || yNull)
                return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        /// <summary>
        /// Destroy runs at once here, through DestroyImmediate. Unity defers it to the end of the
        /// current frame, so there the object still compares non-null until then.
        /// </summary>
        public static void Destroy(Object obj)
        {
            DestroyImmediate(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj))
                return;
            if (obj is GameObject go)
                go.DestroyTree();
            else if (obj is Transform t)
                t.gameObject.DestroyTree();
            else if (obj is Component c)
                c.gameObject.RemoveComponent(c);
            else
                obj.destroyed = true;
        }

        /// <summary>Marks the root object to survive Host.LoadScene.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            // Unity keeps only a root object, or a component on one, and warns otherwise. This
            // stub instead marks the root above the target, so the whole tree it sits in is kept.
            GameObject go = target is Component c ? c.gameObject : target as GameObject;
            if (go != null)
                go.transform.root.gameObject.keptOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Host.objects)
            {
                if (!go.activeInHierarchy)
                    continue;
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c))
                        return c;
            }
            return null;
        }

        /// <summary>
        /// Unity copies only serialized fields and also keeps rotation. This copies every instance
        /// field of each non-Transform component by reflection, remapping only references to
        /// objects inside the copied tree and sharing every other reference. It carries over only
        /// local position and scale.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original is Component c ? c.gameObject : original as GameObject;
            if (source == null)
                throw new ArgumentException("Instantiate takes a GameObject or a Component");
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.CloneTree(null, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component from && !(from is Transform))
                    CopyFields(from, (Component)pair.Value, map);
            copy.RunActivation(copy.activeInHierarchy);
            return (T)map[original];
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    if (value is Object o && map.TryGetValue(o, out Object mapped))
                        value = mapped;
                    f.SetValue(to, value);
                }
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            var t = new Transform();
            t.gameObject = this;
            components.Add(t);
            Host.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }

        /// <summary>The first active object of that name, or null.</summary>
        public static GameObject Find(string name)
        {
            // Matches the whole name only, whereas Unity also accepts a path such as
            // "Parent/Child".
            return Host.objects.Find(go => go.name == name && go.activeInHierarchy);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (value == active || destroyed)
                return;
            bool before = activeInHierarchy;
            active = value;
            bool after = activeInHierarchy;
            if (before != after)
                RunActivation(after);
        }

        internal void RunActivation(bool nowActive)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is Behaviour b)
                {
                    if (nowActive)
                        b.Activate();
                    else
                        b.Deactivate();
                }
            }
            foreach (Transform child in transform.children.ToArray())
                if (child.gameObject.activeSelf)
                    child.gameObject.RunActivation(nowActive);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            return AddComponent(type, new HashSet<Type>());
        }

        internal Component AddComponent(Type type, HashSet<Type> path)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            path.Add(type);
            SceneData.Bind(c, path);
            path.Remove(type);
            Host.RunPreparers(c);
            if (c is Behaviour b && activeInHierarchy)
            {
                b.Activate();
                if (b.awoken && !b.destroyed)
                    Host.Send(b, "OnApplicationPause", false);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found)
                    return found;
            return default(T);
        }

        /// <summary>
        /// Unity's GetComponentInChildren skips inactive objects unless told otherwise. This walks
        /// the whole tree depth first, active or not.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            if (found != null)
                return found;
            foreach (Transform child in transform.children)
            {
                found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                    return found;
            }
            return default(T);
        }

        /// <summary>
        /// Every behaviour removed here gets OnDestroy, even one never awoken. Unity sends it only
        /// to behaviours whose object was active before.
        /// </summary>
        internal void RemoveComponent(Component c)
        {
            if (c is Behaviour b)
            {
                b.Deactivate();
                Host.Send(b, "OnDestroy");
            }
            c.destroyed = true;
            components.Remove(c);
        }

        internal void DestroyTree()
        {
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.DestroyTree();
            foreach (Component c in components.ToArray())
                if (!(c is Transform))
                    RemoveComponent(c);
            transform.SetParent(null);
            transform.destroyed = true;
            destroyed = true;
            Host.objects.Remove(this);
        }

        internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name);
            copy.active = active;
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.SetParent(parent, false);
            foreach (Component c in components)
            {
                if (c is Transform)
                    continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.gameObject = copy;
                if (c is Behaviour b)
                    ((Behaviour)cc).enabledSelf = b.enabledSelf;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in transform.children)
                child.gameObject.CloneTree(copy.transform, map);
            return copy;
        }
    }

    public class Component : Object
    {
        GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
            internal set { owner = value; }
        }

        /// <summary>A component's name is its object's.</summary>
        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }

        public Transform transform { get { return owner.transform; } }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return owner.GetComponentInChildren<T>();
        }

        /// <summary>Calls the method of that name on every behaviour of this object and of its parents.</summary>
        public void SendMessageUpwards(string methodName)
        {
            for (Transform t = transform; t != null; t = t.parent)
                foreach (Component c in t.gameObject.components.ToArray())
                    if (c is Behaviour b)
                        Host.Send(b, methodName);
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledSelf = true;
        internal bool awoken;
        internal bool started;
        internal bool running;

        public bool enabled
        {
            get { return enabledSelf; }
            set
            {
                if (enabledSelf == value)
                    return;
                enabledSelf = value;
                if (!gameObject.activeInHierarchy)
                    return;
                if (value)
                    Activate();
                else
                {
                    running = false;
                    Host.Send(this, "OnDisable");
                }
            }
        }

        public bool isActiveAndEnabled { get { return running; } }

        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                Host.Send(this, "Awake");
            }
            if (enabledSelf && !running && !destroyed && gameObject.activeInHierarchy)
            {
                running = true;
                Host.Send(this, "OnEnable");
            }
        }

        internal void Deactivate()
        {
            if (!running)
                return;
            running = false;
            Host.StopCoroutines(this);
            Host.Send(this, "OnDisable");
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Host.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            Host.StopCoroutines(this);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.AddInvoke(this, methodName, time, repeatRate);
        }

        public void Invoke(string methodName, float time)
        {
            Host.AddInvoke(this, methodName, time, 0f);
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get { return parentTransform; } }

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        /// <summary>
        /// There is no rotation here, so world position is the parent's position plus the local
        /// position scaled per axis. Unity also applies the parent's rotation.
        /// </summary>
        public Vector3 position
        {
            get
            {
                if (parentTransform == null)
                    return localPosition;
                Vector3 p = parentTransform.position, s = parentTransform.localScale;
                return new Vector3(p.x + localPosition.x * s.x, p.y + localPosition.y * s.y, p.z + localPosition.z * s.z);
            }
            set
            {
                Vector3 p = parentTransform == null ? Vector3.zero : parentTransform.position;
                Vector3 s = parentTransform == null ? Vector3.one : parentTransform.localScale;
                localPosition = new Vector3((value.x - p.x) / s.x, (value.y - p.y) / s.y, (value.z - p.z) / s.z);
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>The child of that name, or null.</summary>
        public Transform Find(string name)
        {
            // Unity's Transform.Find also takes a slash-separated path of names, whereas this
            // compares only the names of direct children.
            return children.Find(child => child.name == name);
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 world = position;
            bool wasActive = gameObject.activeInHierarchy;
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            parentTransform = parent;
            if (parent != null)
                parent.children.Add(this);
            if (worldPositionStays)
                position = world;
            bool isActive = gameObject.activeInHierarchy;
            if (wasActive != isActive && !destroyed)
                gameObject.RunActivation(isActive);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }
}
