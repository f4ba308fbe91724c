// The host: does what the Unity player does for this game. It creates the root object, registers the scenes'
// root classes, runs frames, then reads typed commands (tap, send, show, frames, quit) from stdin.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
    static void Main(string[] args)
    {
        int smokeFrames = args.Length >= 2 && args[0] == "--frames" ? int.Parse(args[1]) : -1;
        RegisterScenes();
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(smokeFrames > 0 ? smokeFrames : 5);
        if (smokeFrames >= 0) { Show(); return; }
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            if (w[0] == "quit") break;
            Run(w);
            EngineLoop.Frame();
        }
    }

    /// The scenes' root classes (what each scene file would hold), one line per scene.
    static void RegisterScenes()
    {
    }

    static void Run(string[] w)
    {
        GameObject go = w.Length > 1 ? EngineLoop.FindByPath(w[1]) : null;
        switch (w[0])
        {
            case "tap":
                if (go == null) Console.WriteLine("no object " + (w.Length > 1 ? w[1] : ""));
                else Tap(go);
                break;
            case "send":
                if (go == null || w.Length < 3) Console.WriteLine("usage: send <path> <handler>");
                else go.SendMessage(w[2], SendMessageOptions.DontRequireReceiver);
                break;
            case "show": Show(); break;
            case "frames": EngineLoop.Frames(w.Length > 1 ? int.Parse(w[1]) : 1); break;
            default: Console.WriteLine("commands: tap <path> | send <path> <handler> | show | frames <n> | quit"); break;
        }
    }

    /// A tap on an object: what Unity's input and the UI's click handling would run.
    static void Tap(GameObject go)
    {
        go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    static void Show()
    {
        foreach (GameObject root in EngineLoop.AllObjects.Where(o => o.transform.parent == null))
            Show(root.transform, root.name);
    }

    static void Show(Transform t, string path)
    {
        if (!t.gameObject.activeInHierarchy) return;
        Console.WriteLine(path + Describe(t.gameObject));
        foreach (Transform child in t) Show(child, path + "/" + child.name);
    }

    /// What the screen shows on an object (its label text, its sprite), after its path.
    static string Describe(GameObject go)
    {
        return "";
    }
}
