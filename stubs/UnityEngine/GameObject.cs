// Stand-in for Unity's GameObject: components, active state, tag/layer, Find, messages by name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool inScene;
        internal bool keepOnLoad;
        /// A blank stand-in for an asset (Resources.Load placeholder) or an instance of one.
        internal bool placeholder;
        Transform tr;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type t in components) AddComponent(t);
        }
        internal GameObject(string name, bool scene)
        {
            this.name = name;
            tr = new Transform();
            Attach(tr);
            if (scene) EnterScene();
        }

        public Transform transform { get { return tr; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is stored as a tag here; Unity throws a UnityException when a tag that is not
        /// defined in its tag manager is assigned.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return inScene && !destroyed && active && ((object)tr.parent == null || tr.parent.gameObject.activeInHierarchy); }
        }
        public bool isStatic { get; set; }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            EngineLoop.Activate(this);
        }

        public bool CompareTag(string t) { return tag == t; }

        internal void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
        }

        /// Puts this object (and its children) into the scene: the player loop then runs its scripts.
        internal void EnterScene()
        {
            foreach (Transform t in tr.SelfAndDescendants()) t.gameObject.inScene = true;
            EngineLoop.Register(this);
            EngineLoop.Activate(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(string className) { return AddComponent(EngineLoop.FindType(className)); }
        public Component AddComponent(Type type)
        {
            if (type == null || type.IsAbstract) return null;
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (placeholder) Resources.FillBlank(c, 0);
            if (activeInHierarchy) EngineLoop.Awaken(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string type) { Type t = EngineLoop.FindType(type); return t == null ? null : GetComponent(t); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            // When no component matches, a placeholder object returns a blank component from
            // Resources.BlankComponent; Unity returns null.
            return placeholder ? Resources.BlankComponent(this, type) : null;
        }
        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }
        public Component[] GetComponents(Type type) { return components.Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray(); }

        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            foreach (Transform t in tr.SelfAndDescendants())
            {
                // Active state is checked only from this object down, and this object is searched
                // even when it is inactive. Unity, without includeInactive, takes components only
                // from objects that are active in the hierarchy.
                if (!includeInactive && t.gameObject != this && !t.gameObject.ActiveUnder(this)) continue;
                foreach (Component c in t.gameObject.components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            }
            return placeholder ? Resources.BlankComponent(this, type) : null;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> found = new List<Component>();
            foreach (Transform t in tr.SelfAndDescendants())
            {
                if (!includeInactive && t.gameObject != this && !t.gameObject.ActiveUnder(this)) continue;
                foreach (Component c in t.gameObject.components) if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
            }
            return found.ToArray();
        }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public Component GetComponentInParent(Type type)
        {
            // No active-state check is made on the way up; Unity's GetComponentInParent without
            // includeInactive skips components on inactive objects.
            for (Transform t = tr; (object)t != null; t = t.parent)
                foreach (Component c in t.gameObject.components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }
        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            // includeInactive is ignored, so every ancestor is searched whether active or not;
            // Unity with false skips inactive ones.
            for (Transform t = tr; (object)t != null; t = t.parent)
                foreach (Component c in t.gameObject.components) if (c is T x && !c.destroyed) found.Add(x);
            return found.ToArray();
        }

        /// Active relative to an ancestor (the ancestor's own state not counted).
        bool ActiveUnder(GameObject top)
        {
            for (Transform t = tr; (object)t != null && t.gameObject != top; t = t.parent)
                if (!t.gameObject.active) return false;
            return true;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!EngineLoop.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool any = false;
            for (Transform t = tr; (object)t != null; t = t.parent) any |= EngineLoop.Send(t.gameObject, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool any = false;
            foreach (Transform t in tr.SelfAndDescendants().ToList())
                if (t.gameObject.activeInHierarchy) any |= EngineLoop.Send(t.gameObject, methodName, parameter);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

        /// Finds an active object by name, or by path "a/b" ("/a/b" from a root).
        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject root in EngineLoop.AllObjects)
                {
                    if ((object)root.tr.parent != null || root.name != first || !root.activeInHierarchy) continue;
                    if (slash < 0) return root;
                    Transform t = root.tr.Find(path.Substring(slash + 1));
                    if ((object)t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                if (name.StartsWith("/")) return null;
                foreach (GameObject go in EngineLoop.AllObjects)
                {
                    if (!go.activeInHierarchy) continue;
                    Transform t = go.tr.Find(name);
                    if ((object)t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in EngineLoop.AllObjects) if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in EngineLoop.AllObjects) if (go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineLoop.AllObjects.Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }
    }
}
