// Stand-in for Unity's coroutine handles and yield instructions (run by EngineLoop).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal IEnumerator first;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done, endOfFrame;
        internal int resumeFrame;
        internal float waitUntil;
        internal object waitOn;
        internal bool Started(IEnumerator e) { return first == e; }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public int priority { get; set; }
        /// <summary>
        /// This value is only stored: EngineLoop finishes the load either way, while Unity holds
        /// the load at 0.9 progress while it is false.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
    }
}
