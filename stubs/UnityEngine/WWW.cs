// Stand-in for Unity's WWW: reads file:// URLs and local paths at once; other URLs fail (no network here).
using System;
using System.IO;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        readonly byte[] data;

        public WWW(string url)
        {
            this.url = url;
            string path = url.StartsWith("file://") ? url.Substring(7) : url;
            if (url.StartsWith("http://") || url.StartsWith("https://")) error = "Couldn't resolve host name";
            else if (File.Exists(path)) data = File.ReadAllBytes(path);
            else error = "Couldn't open file " + path;
        }

        /// <summary>
        /// version is ignored and nothing is cached; Unity caches downloaded bundles by URL and
        /// version.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

        public string url { get; private set; }
        public string error { get; private set; }
        public bool isDone { get { return true; } }
        public float progress { get { return 1f; } }
        public ThreadPriority threadPriority { get; set; } = ThreadPriority.Normal;
        public byte[] bytes { get { return data ?? new byte[0]; } }
        public string text { get { return data == null ? "" : System.Text.Encoding.UTF8.GetString(data); } }
        string FileName { get { return Path.GetFileNameWithoutExtension(url); } }
        public Texture2D texture
        {
            get { Texture2D t = new Texture2D(2, 2) { name = FileName }; t.LoadImage(data); return t; }
        }
        /// <summary>
        /// An empty, named bundle; Unity's is loaded from the bytes.
        /// </summary>
        public AssetBundle assetBundle { get { return data == null ? null : new AssetBundle { name = FileName }; } }
        public AudioClip audioClip { get { return GetAudioClip(true); } }
        public AudioClip GetAudioClip(bool threeD) { return GetAudioClip(threeD, false); }
        public AudioClip GetAudioClip(bool threeD, bool stream) { return GetAudioClip(threeD, stream, AudioType.UNKNOWN); }
        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType)
        {
            return data == null ? null : new AudioClip { name = FileName };
        }
        public void Dispose() { }
    }
}
