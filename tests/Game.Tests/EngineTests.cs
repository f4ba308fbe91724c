using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EngineTests
{
    static readonly List<string> log = new List<string>();

    class Probe : MonoBehaviour
    {
        public GameObject target;
        public Probe self;
        public int hits;
        void Awake() { log.Add("Awake"); }
        void OnEnable() { log.Add("OnEnable"); }
        void Start() { log.Add("Start"); }
        public void Update() { log.Add("Update"); }
        void LateUpdate() { log.Add("LateUpdate"); }
        void OnDisable() { log.Add("OnDisable"); }
        void OnDestroy() { log.Add("OnDestroy"); }
        void Hit(int n) { hits += n; }
        void Tick() { hits++; }
    }

    class Derived : Probe
    {
        new void Update() { log.Add("Derived.Update"); }
    }

    class Runner : MonoBehaviour
    {
        public IEnumerator Outer()
        {
            log.Add("outer " + Time.frameCount);
            yield return Inner();
            log.Add("after inner " + Time.frameCount);
            yield return new WaitForSeconds(1f);
            log.Add("after wait " + Time.frameCount);
            yield return new WaitForEndOfFrame();
            log.Add("end of frame " + Time.frameCount);
        }
        IEnumerator Inner()
        {
            yield return null;
            log.Add("inner " + Time.frameCount);
        }
    }

    static void Begin() { EngineLoop.Reset(); log.Clear(); }

    [Fact]
    public void LoopOrderStartOnceAndMessagesOnTheConcreteClass()
    {
        Begin();
        GameObject go = new GameObject("a");
        go.AddComponent<Probe>();
        EngineLoop.Frames(2);
        Assert.Equal(new[] { "Awake", "OnEnable", "Start", "Update", "LateUpdate", "Update", "LateUpdate" }, log);

        log.Clear();
        GameObject off = new GameObject("b");
        off.SetActive(false);
        off.AddComponent<Derived>();
        Assert.Empty(log);
        off.SetActive(true);
        EngineLoop.Frame();
        Assert.Equal(new[] { "Awake", "OnEnable", "Start", "Update", "Derived.Update", "LateUpdate", "LateUpdate" }, log);
        log.Clear();
        off.SetActive(false);
        EngineLoop.Frame();
        Assert.Equal(new[] { "OnDisable", "Update", "LateUpdate" }, log);
    }

    [Fact]
    public void DestroyHappensAtFrameEndAndLeavesAFakeNull()
    {
        Begin();
        GameObject go = new GameObject("a");
        Probe p = go.AddComponent<Probe>();
        new GameObject("child").transform.parent = go.transform;
        Object.Destroy(go);
        Assert.True(go);
        EngineLoop.Frame();
        Assert.False(go);
        Assert.True(go == null && p == null);
        Assert.Contains("OnDestroy", log);
        Assert.Null(GameObject.Find("child"));
        Assert.Empty(EngineLoop.AllObjects);
    }

    [Fact]
    public void InstantiateCopiesTheHierarchyAndRepointsReferences()
    {
        Begin();
        GameObject root = new GameObject("root");
        GameObject child = new GameObject("child");
        child.transform.parent = root.transform;
        child.transform.localPosition = new Vector3(1f, 2f, 3f);
        Probe p = root.AddComponent<Probe>();
        p.target = child;
        p.self = p;
        p.hits = 7;
        GameObject outside = new GameObject("outside");
        Probe q = child.AddComponent<Probe>();
        q.target = outside;

        GameObject copy = Object.Instantiate(root);
        Probe cp = copy.GetComponent<Probe>();
        Assert.Equal("root(Clone)", copy.name);
        Assert.Same(copy.transform.Find("child").gameObject, cp.target);
        Assert.Same(cp, cp.self);
        Assert.Equal(7, cp.hits);
        Assert.Same(outside, copy.transform.Find("child").GetComponent<Probe>().target);
        Assert.Equal(new Vector3(1f, 2f, 3f), copy.transform.Find("child").localPosition);
    }

    [Fact]
    public void CoroutinesWaitNestAndStopWithTheirObject()
    {
        Begin();
        Runner r = new GameObject("r").AddComponent<Runner>();
        r.StartCoroutine(r.Outer());
        EngineLoop.Frames(40);
        Assert.Equal(new[] { "outer 0", "inner 0", "after inner 0", "after wait 30", "end of frame 30" }, log);

        log.Clear();
        r.StartCoroutine(r.Outer());
        Object.Destroy(r.gameObject);
        EngineLoop.Frames(40);
        Assert.Equal(new[] { "outer 40", "inner 40", "after inner 40" }, log);
    }

    [Fact]
    public void InvokeAndSendMessageCallByName()
    {
        Begin();
        GameObject parent = new GameObject("p");
        Probe pp = parent.AddComponent<Probe>();
        GameObject go = new GameObject("a");
        go.transform.parent = parent.transform;
        Probe p = go.AddComponent<Probe>();
        p.Invoke("Tick", 0.5f);
        p.InvokeRepeating("Tick", 1f, 1f);
        EngineLoop.Frames(15);
        Assert.Equal(0, p.hits);
        Assert.True(p.IsInvoking("Tick"));
        EngineLoop.Frames(47);
        Assert.Equal(3, p.hits);
        p.CancelInvoke("Tick");
        EngineLoop.Frames(60);
        Assert.Equal(3, p.hits);

        go.SendMessage("Hit", 10);
        Assert.Equal(13, p.hits);
        parent.BroadcastMessage("Hit", 1);
        go.SendMessageUpwards("Hit", 2);
        Assert.Equal(16, p.hits);
        Assert.Equal(3, pp.hits);
    }

    [Fact]
    public void FindByPathAndNameAndTag()
    {
        Begin();
        GameObject a = new GameObject("a");
        GameObject b = new GameObject("b");
        GameObject c = new GameObject("c") { tag = "Player" };
        b.transform.parent = a.transform;
        c.transform.parent = b.transform;
        Assert.Same(c.transform, a.transform.Find("b/c"));
        Assert.Null(a.transform.Find("c"));
        Assert.Same(c, GameObject.Find("a/b/c"));
        Assert.Same(c, GameObject.FindGameObjectWithTag("Player"));
        b.SetActive(false);
        Assert.Null(GameObject.Find("c"));
        Assert.Same(c, EngineLoop.FindByPath("a/b/c"));
        Assert.Same(c.transform, a.transform.Find("b/c"));
    }

    class SceneRoot : MonoBehaviour { }

    [Fact]
    public void LoadLevelKeepsDontDestroyOnLoadObjects()
    {
        Begin();
        EngineLoop.RegisterScene("Menu", typeof(SceneRoot));
        GameObject kept = new GameObject("kept");
        Object.DontDestroyOnLoad(kept);
        GameObject gone = new GameObject("gone");
        Application.LoadLevel("Menu");
        EngineLoop.Frame();
        Assert.True(kept);
        Assert.False(gone);
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.NotNull(EngineLoop.FindByPath("SceneRoot").GetComponent<SceneRoot>());
    }
}
