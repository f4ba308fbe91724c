// Stand-in for Unity's Resources and TextAsset: text files from the repo's Resources/ folder, otherwise blank
// placeholder prefabs (named after the asset, carrying the game's component of that name) and blank assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] data;
        public TextAsset() { data = new byte[0]; }
        internal TextAsset(string name, byte[] data) { this.name = name; this.data = data; }
        public string text { get { return Encoding.UTF8.GetString(data); } }
        public byte[] bytes { get { return data; } }
        public override string ToString() { return text; }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static readonly string[] extensions = { ".txt", ".bytes", ".json", ".xml", ".csv", "" };
        static int fillDepth;

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type type)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                if (loaded.TryGetValue("text:" + path, out Object t)) return t;
                foreach (string ext in extensions)
                {
                    string file = Path.Combine(Application.RootPath, "Resources", path + ext);
                    if (File.Exists(file)) return loaded["text:" + path] = new TextAsset(name, File.ReadAllBytes(file));
                }
                if (type == typeof(TextAsset)) return null;
            }
            // Unity returns null when nothing is at the path. Here a missing prefab or component
            // is made instead, so a caller's null check does not catch a wrong path.
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                if (!loaded.TryGetValue("prefab:" + path, out Object p))
                {
                    GameObject go = new GameObject(name, false) { placeholder = true };
                    loaded["prefab:" + path] = p = go;
                    Type own = EngineLoop.FindType(name);
                    if (own != null && typeof(MonoBehaviour).IsAssignableFrom(own)) go.AddComponent(own);
                }
                return type == typeof(Object) || type == typeof(GameObject) ? p : ((GameObject)p).GetComponent(type);
            }
            if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
            if (!loaded.TryGetValue(type.Name + ":" + path, out Object asset))
            {
                asset = (Object)Activator.CreateInstance(type, true);
                asset.name = name;
                loaded[type.Name + ":" + path] = asset;
            }
            return asset;
        }
        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object { return Array.ConvertAll(LoadAll(path, typeof(T)), o => (T)o); }
        /// <summary>
        /// Unity returns every asset in the folder at the path. Here it is only the single Load
        /// result for that exact path, or an empty array.
        /// </summary>
        public static Object[] LoadAll(string path, Type type)
        {
            Object o = Load(path, type);
            return (object)o == null ? new Object[0] : new[] { o };
        }
        /// <summary>
        /// Does nothing here, whereas Unity frees the asset's memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }
        /// <summary>
        /// Returns an operation that is already done, with nothing unloaded, where Unity runs the
        /// unload asynchronously.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true, progress = 1f }; }

        internal static void Clear() { loaded.Clear(); }

        /// Stand-in only: the host gives a prefab's contents (an object it built) for a path.
        public static void RegisterPrefab(string path, GameObject prefab) { loaded["prefab:" + path] = prefab; }

        /// GetComponent on a placeholder: a blank component of the type asked (for a base class, the
        /// subclass named like the asset).
        internal static Component BlankComponent(GameObject go, Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type)) return null;
            string asset = go.name;
            while (asset.EndsWith("(Clone)")) asset = asset.Substring(0, asset.Length - 7);
            Type named = EngineLoop.FindType(asset.Trim());
            Type concrete = named != null && type.IsAssignableFrom(named) && !named.IsAbstract ? named : type;
            return concrete.IsAbstract ? null : go.AddComponent(concrete);
        }

        /// A blank component's serialized fields of a UnityEngine.Object type get blank placeholder children or
        /// blank assets; its lists and arrays of them are empty, its strings "".
        internal static void FillBlank(Component c, int unused)
        {
            if (fillDepth > 2) return;
            fillDepth++;
            try
            {
                foreach (FieldInfo f in Object.SerializedFields(c.GetType()))
                {
                    if ((!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) || f.GetValue(c) != null) continue;
                    Type t = f.FieldType;
                    if (t == typeof(string)) f.SetValue(c, "");
                    else if (t.IsArray && typeof(Object).IsAssignableFrom(t.GetElementType())) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                    else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && typeof(Object).IsAssignableFrom(t.GetGenericArguments()[0]))
                        f.SetValue(c, Activator.CreateInstance(t));
                    else if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
                    {
                        GameObject child = new GameObject(f.Name, false) { placeholder = true };
                        // An object a script holds sits in its own slot, as in a prefab's hierarchy.
                        Transform slot = c.transform;
                        if (t == typeof(GameObject))
                        {
                            slot = new GameObject(f.Name + "Slot", false) { placeholder = true }.transform;
                            slot.SetParent(c.transform, false);
                        }
                        child.transform.SetParent(slot, false);
                        f.SetValue(c, t == typeof(GameObject) ? child : (object)child.GetComponent(t));
                    }
                    else if (typeof(Object).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Object))
                    {
                        Object asset = (Object)Activator.CreateInstance(t, true);
                        asset.name = f.Name;
                        f.SetValue(c, asset);
                    }
                }
            }
            finally { fillDepth--; }
        }
    }
}
