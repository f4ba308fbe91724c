// Stand-in for Unity's player loop (stand-in only API for the host and tests): scripts' messages by name,
// coroutines, Invoke, destroys at frame end, scene loading from the roots the host registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// Stand-in only: the host's handle on the player loop.
    public static class EngineLoop
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Inv> invokes = new List<Inv>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>();
        static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static string pendingLevel;
        static AsyncOperation pendingOp;
        static bool inFrame;
        static int assemblyCount;

        class Inv { public MonoBehaviour owner; public string name; public float due, rate; }

        /// LoadLevel creates one active GameObject per type, named after it, carrying it.
        public static void RegisterScene(string sceneName, params Type[] rootComponents) { scenes[sceneName] = rootComponents; }

        public static IEnumerable<GameObject> AllObjects { get { return objects.Where(o => !o.destroyed).ToList(); } }

        public static GameObject FindByPath(string path)
        {
            string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
            foreach (GameObject go in AllObjects)
            {
                if ((object)go.transform.parent != null || go.name != parts[0]) continue;
                if (parts.Length == 1) return go;
                Transform t = go.transform.Find(parts[1]);
                if ((object)t != null) return t.gameObject;
            }
            return null;
        }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        /// One frame: Start of new scripts, the physics step's trigger messages, Update, invokes and coroutines due, LateUpdate, end-of-frame
        /// coroutines, destroys due, a pending level load; then Time advances.
        public static void Frame()
        {
            inFrame = true;
            try
            {
                foreach (Behaviour b in Scripts())
                    if (b.awoken && !b.started && b.isActiveAndEnabled && !b.destroyed)
                    {
                        b.started = true;
                        if (Call(b, "Start", null, false, out _) is IEnumerator e) StartCoroutine((MonoBehaviour)b, e, "Start");
                    }
                // This loop has no fixed timestep, so FixedUpdate is never sent and trigger
                // messages go out once per frame; Unity may run its physics step zero or several
                // times in one frame.
                Physics.SendTriggers();
                foreach (Behaviour b in Scripts())
                    if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "Update", null, false, out _);
                foreach (Inv inv in invokes.ToList())
                {
                    if (inv.owner.destroyed) { invokes.Remove(inv); continue; }
                    if (inv.due > Time.time) continue;
                    if (inv.rate < 0f) invokes.Remove(inv);
                    else inv.due += Math.Max(inv.rate, 1e-5f);
                    Call(inv.owner, inv.name, null, false, out _);
                }
                RunCoroutines(false);
                // No GUI or rendering message such as OnGUI is sent between LateUpdate and the
                // end-of-frame coroutines, while Unity renders and sends OnGUI at that point every
                // frame.
                foreach (Behaviour b in Scripts())
                    if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "LateUpdate", null, false, out _);
                RunCoroutines(true);
                foreach (KeyValuePair<Object, float> d in destroys.ToList())
                    if (d.Value <= Time.time) { destroys.Remove(d); DestroyNow(d.Key); }
                if (pendingLevel != null) LoadNow();
            }
            finally { inFrame = false; }
            Input.EndFrame();
            Time.Advance();
        }

        /// Destroys every object, clears scenes, prefabs, PlayerPrefs, coroutines, invokes and time.
        public static void Reset()
        {
            foreach (GameObject go in AllObjects) if ((object)go.transform.parent == null) DestroyNow(go);
            objects.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); scenes.Clear();
            pendingLevel = null; pendingOp = null;
            Resources.Clear();
            PlayerPrefs.DeleteAll();
            Input.Clear();
            Application.loadedLevelName = "";
            Time.Reset();
        }

        static List<Behaviour> Scripts()
        {
            List<Behaviour> list = new List<Behaviour>();
            foreach (GameObject go in objects.ToList())
                if (!go.destroyed) foreach (Component c in go.components.ToList()) if (c is Behaviour b) list.Add(b);
            return list;
        }

        internal static void Register(GameObject go)
        {
            foreach (Transform t in go.transform.SelfAndDescendants())
                if (!objects.Contains(t.gameObject)) objects.Add(t.gameObject);
        }

        // ---- activation ----
        internal static void Activate(GameObject go) { Sync(go); }
        internal static void HierarchyChanged(GameObject go) { Sync(go); }

        /// Brings the scripts of go's hierarchy in line with its active state: Awake/OnEnable or OnDisable.
        static void Sync(GameObject go)
        {
            if (!go.inScene) return;
            foreach (Transform t in go.transform.SelfAndDescendants().ToList())
            {
                bool act = t.gameObject.activeInHierarchy;
                foreach (Component c in t.gameObject.components.ToList())
                {
                    if (!(c is Behaviour b) || b.destroyed) continue;
                    if (act) Awaken(b);
                    else if (b.onEnableCalled)
                    {
                        b.onEnableCalled = false;
                        Call(b, "OnDisable", null, false, out _);
                        StopCoroutines(b as MonoBehaviour, x => true);
                    }
                }
            }
        }

        internal static void Awaken(Component c)
        {
            if (!(c is Behaviour b)) return;
            if (!b.awoken) { b.awoken = true; Call(b, "Awake", null, false, out _); }
            if (b.isEnabled && !b.onEnableCalled && !b.destroyed && b.gameObject.activeInHierarchy)
            {
                b.onEnableCalled = true;
                Call(b, "OnEnable", null, false, out _);
            }
        }

        internal static void SetEnabled(Behaviour b, bool value)
        {
            if (value) Awaken(b);
            else if (b.onEnableCalled) { b.onEnableCalled = false; Call(b, "OnDisable", null, false, out _); }
        }

        // ---- destroy ----
        internal static void QueueDestroy(Object obj, float due) { destroys.Add(new KeyValuePair<Object, float>(obj, due)); }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                List<Transform> all = go.transform.SelfAndDescendants().ToList();
                foreach (Transform t in all) foreach (Component c in t.gameObject.components.ToList()) Disable(c);
                foreach (Transform t in all)
                    foreach (Component c in t.gameObject.components.ToList())
                        if (c is Behaviour b && b.awoken) Call(b, "OnDestroy", null, false, out _);
                if ((object)go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                foreach (Transform t in all)
                {
                    t.gameObject.MarkDestroyed();
                    foreach (Component c in t.gameObject.components) c.MarkDestroyed();
                    objects.Remove(t.gameObject);
                }
            }
            else if (obj is Component comp)
            {
                if (comp is Transform) { Debug.LogError("Destroying the transform component is not permitted."); return; }
                Disable(comp);
                if (comp is Behaviour b && b.awoken) Call(b, "OnDestroy", null, false, out _);
                comp.gameObject.components.Remove(comp);
                comp.MarkDestroyed();
            }
            else obj.MarkDestroyed();
        }

        static void Disable(Component c)
        {
            if (c is Behaviour b && b.onEnableCalled) { b.onEnableCalled = false; Call(b, "OnDisable", null, false, out _); }
        }

        // ---- messages ----
        /// Calls a method by name on the concrete class (any access level, most-derived first) with 0 or 1 argument.
        internal static object Call(Component target, string name, object arg, bool withArg, out bool found)
        {
            found = false;
            if (!(target is MonoBehaviour) || target.destroyed) return null;
            MethodInfo m = Find(target.GetType(), name, arg, withArg);
            if (m == null) return null;
            found = true;
            ParameterInfo[] ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].HasDefaultValue ? ps[0].DefaultValue : Default(ps[0].ParameterType)) };
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException?.ToString() ?? e.ToString());
                return null;
            }
        }

        static object Default(Type t) { return t.IsValueType ? Activator.CreateInstance(t) : null; }

        static MethodInfo Find(Type type, string name, object arg, bool withArg)
        {
            string key = type.AssemblyQualifiedName + ":" + name;
            MethodInfo[] cands;
            lock (methods)
            {
                if (!methods.TryGetValue(key, out cands))
                {
                    List<MethodInfo> list = new List<MethodInfo>();
                    for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                        list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                            .Where(mi => mi.Name == name && !mi.IsGenericMethod && mi.GetParameters().Length <= 1));
                    methods[key] = cands = list.ToArray();
                }
            }
            if (withArg && arg != null)
                foreach (MethodInfo mi in cands)
                    if (mi.GetParameters().Length == 1 && mi.GetParameters()[0].ParameterType.IsInstanceOfType(arg)) return mi;
            foreach (MethodInfo mi in cands) if (mi.GetParameters().Length == 0) return mi;
            if (withArg && arg == null) foreach (MethodInfo mi in cands) return mi;
            return null;
        }

        /// SendMessage: every script on the object that has the method; false when none has it.
        internal static bool Send(GameObject go, string name, object arg)
        {
            bool any = false;
            foreach (Component c in go.components.ToList())
            {
                Call(c, name, arg, true, out bool found);
                any |= found;
            }
            return any;
        }

        internal static Type FindType(string name)
        {
            lock (types)
            {
                Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                if (assemblies.Length != assemblyCount) { types.Clear(); assemblyCount = assemblies.Length; }
                if (types.TryGetValue(name, out Type t)) return t;
                foreach (Assembly a in assemblies)
                {
                    if (a.IsDynamic) continue;
                    Type[] ts;
                    try { ts = a.GetTypes(); } catch (ReflectionTypeLoadException e) { ts = e.Types.Where(x => x != null).ToArray(); }
                    foreach (Type x in ts) if (x.Name == name && typeof(Component).IsAssignableFrom(x) && !x.IsGenericTypeDefinition) { t = x; break; }
                    if (t != null) break;
                }
                return types[name] = t;
            }
        }

        // ---- coroutines and invokes ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, methodName = name, first = routine };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.waitOn = null; c.endOfFrame = false; c.waitUntil = 0f;
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogError(e.ToString()); moved = false; c.stack.Clear(); break; }
                if (c.done) return;
                if (!moved) { c.stack.Pop(); continue; }
                object cur = top.Current;
                if (cur is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.resumeFrame = inFrame ? Time.frameCount + 1 : Time.frameCount;
                if (cur is WaitForSeconds w) c.waitUntil = Time.time + w.seconds;
                else if (cur is WaitForEndOfFrame) { c.endOfFrame = true; c.resumeFrame = Time.frameCount; }
                else if (cur is Coroutine || cur is WWW || cur is AsyncOperation) c.waitOn = cur;
                return;
            }
            c.done = true;
            coroutines.Remove(c);
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            if (c.endOfFrame != endOfFrame || Time.frameCount < c.resumeFrame || Time.time < c.waitUntil) return false;
            if (c.waitOn is Coroutine o) return o.done;
            if (c.waitOn is WWW w) return w.isDone;
            if (c.waitOn is AsyncOperation op) return op.isDone;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.done) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; coroutines.Remove(c); continue; }
                if (Ready(c, endOfFrame)) Step(c);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            if ((object)owner == null) return;
            foreach (Coroutine c in coroutines.ToList())
                if (c.owner == (object)owner && which(c)) { c.done = true; coroutines.Remove(c); }
        }

        internal static void AddInvoke(MonoBehaviour owner, string name, float time, float rate)
        {
            invokes.Add(new Inv { owner = owner, name = name, due = Time.time + time, rate = rate });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string name) { invokes.RemoveAll(i => i.owner == (object)owner && (name == null || i.name == name)); }
        internal static bool IsInvoking(MonoBehaviour owner, string name) { return invokes.Any(i => i.owner == (object)owner && (name == null || i.name == name)); }

        // ---- levels ----
        internal static void LoadLevel(string name, AsyncOperation op)
        {
            pendingLevel = name;
            pendingOp = op;
        }

        static void LoadNow()
        {
            string name = pendingLevel;
            AsyncOperation op = pendingOp;
            pendingLevel = null; pendingOp = null;
            foreach (GameObject go in AllObjects)
                if ((object)go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
            // By this point an unknown name has already destroyed the old scene, which then loads
            // empty. Unity logs an error for a level that is not in the build settings and keeps
            // the current scene.
            if (!scenes.TryGetValue(name, out Type[] roots))
            {
                Debug.LogWarning("Scene '" + name + "' has no registered roots; it loads empty.");
                roots = Type.EmptyTypes;
            }
            Application.loadedLevelName = name;
            foreach (Type t in roots) new GameObject(t.Name).AddComponent(t);
            // The load finishes at the end of the frame it was requested in, and progress jumps
            // from its start value straight to 1. Unity spreads an async load over frames and
            // reports rising progress.
            if (op != null) { op.progress = 1f; op.isDone = true; }
        }
    }
}
