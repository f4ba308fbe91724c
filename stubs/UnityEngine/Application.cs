// Stand-in for Unity's Application: level loading through EngineLoop's registered scenes, data paths.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// RootPath is looked up once and cached; the streaming and data paths hang off it, while
    /// persistentDataPath is a temp folder made for each process.
    /// </summary>
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        static string root, persistent;

        /// The repo root: the folder holding StreamingAssets, found walking up from the current
        /// directory or the program's folder.
        internal static string RootPath
        {
            get
            {
                if (root != null) return root;
                foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                    for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                        if (Directory.Exists(Path.Combine(d.FullName, "StreamingAssets"))) return root = d.FullName;
                return root = Directory.GetCurrentDirectory();
            }
        }

        public static string streamingAssetsPath { get { return Path.Combine(RootPath, "StreamingAssets"); } }
        public static string dataPath { get { return RootPath; } }
        public static string persistentDataPath
        {
            get
            {
                if (persistent == null)
                {
                    // Unity's persistent folder outlives the process, but this one is named by
                    // process id, so saved files do not carry over to the next run.
                    persistent = Path.Combine(Path.GetTempPath(), "game-persistent-" + Environment.ProcessId);
                    Directory.CreateDirectory(persistent);
                }
                return persistent;
            }
        }
        public static string temporaryCachePath { get { return persistentDataPath; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        public static bool isDebugBuild { get { return true; } }
        public static bool isLoadingLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static int targetFrameRate { get; set; } = 30;
        public static bool runInBackground { get; set; }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;

        /// Loads a level at the end of the frame: destroys what was not kept, creates the registered roots.
        public static void LoadLevel(string name) { EngineLoop.LoadLevel(name, null); }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            EngineLoop.LoadLevel(name, op);
            return op;
        }
        public static void Quit() { }
        public static void OpenURL(string url) { }
    }
}
