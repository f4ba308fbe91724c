// The host: does what the Unity player does for this game. It creates the root object, registers the scenes'
// root classes, runs frames, then reads typed commands (tap, hold, press, drag, send, type, show, frames, sleep, quit) from stdin.
using System;
using System.Linq;
using UnityEngine;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]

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
    internal static void RegisterScenes()
    {
        EngineLoop.RegisterScene("Loading", typeof(LoadingSceneController));
        EngineLoop.RegisterScene("MenuScene", typeof(UIMainMenu), typeof(MenuSceneCamera));
        EngineLoop.RegisterScene("WorldGen", typeof(WorldGenScene));
        BattleScenes.Register();
        GuideScenes.Register();
        MenuPrefabs.Register();
    }

    /// Paths may hold spaces ("UI Root/..."): tap takes the rest of the line, send, hold and type all but the last word.
    static void Run(string[] w)
    {
        string path = string.Join(" ", w.Skip(1).Take(w[0] == "send" || w[0] == "hold" || w[0] == "type" ? w.Length - 2 : w.Length - 1));
        GameObject go = path.Length > 0 ? EngineLoop.FindByPath(path) : null;
        switch (w[0])
        {
            case "tap":
                if (w.Length == 3 && float.TryParse(w[1], out float x) && float.TryParse(w[2], out float y)) UICamera.Tap(new Vector3(x, y, 0f));
                else if (go == null) Console.WriteLine("no object " + path);
                else Tap(go);
                break;
            case "press":   // the finger stays down (send <path> OnPress lifts it)
                if (go == null) Console.WriteLine("no object " + path);
                else UICamera.Notify(go, "OnPress", true);
                break;
            case "send":
                if (go == null || w.Length < 3) Console.WriteLine("usage: send <path> <handler>");
                else go.SendMessage(w[w.Length - 1], SendMessageOptions.DontRequireReceiver);
                break;
            case "hold":
                if (go == null || w.Length < 3 || !int.TryParse(w[w.Length - 1], out int held)) Console.WriteLine("usage: hold <path> <frames>");
                else UICamera.Hold(go, held);
                break;
            case "drag":
                float[] v = w.Skip(1).Select(a => float.TryParse(a, out float f) ? f : float.NaN).ToArray();
                if (v.Length != 5 || v.Any(float.IsNaN)) Console.WriteLine("usage: drag <x> <y> <dx> <dy> <frames>");
                else UICamera.Drag(new Vector2(v[0], v[1]), new Vector2(v[2], v[3]), (int)v[4]);
                break;
            case "type":
                UIInput input = go != null ? go.GetComponent<UIInput>() : null;
                if (input == null || w.Length < 3) Console.WriteLine("usage: type <path> <text>");
                else input.value = w[w.Length - 1];
                break;
            case "show": Show(); break;
            case "frames": EngineLoop.Frames(w.Length > 1 && int.TryParse(w[1], out int n) ? n : 1); break;
            case "sleep": System.Threading.Thread.Sleep((int)(1000 * (w.Length > 1 && float.TryParse(w[1], out float s) ? s : 1))); break;
            default: Console.WriteLine("commands: tap <path> | tap <x> <y> | hold <path> <frames> | press <path> | drag <x> <y> <dx> <dy> <frames> | send <path> <handler> | type <path> <text> | show | frames <n> | sleep <seconds> | quit"); break;
        }
    }

    /// A tap on an object: NGUI's UICamera sends it the press and click (its OnClick, click listeners
    /// and button delegates run).
    static void Tap(GameObject go)
    {
        UICamera.Tap(go);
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

    /// What the screen shows on an object (its label text, its sprite; where a building's name plate stands), after its path.
    static string Describe(GameObject go)
    {
        string s = "";
        UILabel label = go.GetComponents<UILabel>().FirstOrDefault();
        if (label != null) s += " \"" + label.text.Replace("\n", "\\n") + "\"";
        UISprite sprite = go.GetComponents<UISprite>().FirstOrDefault();
        if (sprite != null && sprite.spriteName != "") s += " [" + sprite.spriteName + "]";
        if (go.GetComponents<MainMenuBuildingName>().Any()) s += " at " + Mathf.Round(go.transform.localPosition.x) + "," + Mathf.Round(go.transform.localPosition.y);
        return s;
    }
}

/// What the WorldGen (world map) scene file holds: the main camera with its blur effect, the tile map
/// (tagged "TileContainer") and the scene's root WorldMenu with its HUD child "UIWorldHUD" (blank widgets) and
/// its "WorldUI" (by which a guild invite knows the map is open), the castle distance label on the castle arrow (shown with it);
/// its info panels' slide tweens report their end to the menu. The battle-log mailbox the HUD opens holds
/// five row slots in each of its lists, as its prefab would. The HUD holds the barrage (`UIBarrage`, its lanes
/// from BarragePrefab) and its send button, which opens `SendBarrage`.
class WorldGenScene : MonoBehaviour
{
    void Awake()
    {
        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<BlurEffect>();
        GameObject map = new GameObject("TileContainer");
        map.tag = "TileContainer";
        map.AddComponent<WorldMapHex>();
        GameObject menu = Resources.Load<GameObject>("WorldMenu");
        if (menu.transform.Find("UIWorldHUD") == null)
            Resources.Load<GameObject>("UIWorldHUD").transform.parent = menu.transform;
        BarragePrefab().transform.parent = Resources.Load<GameObject>("UIWorldHUD").transform;
        WorldMenu prefab = menu.GetComponent<WorldMenu>();
        prefab.labelDistance.transform.parent = prefab.castleGuide.arrow.transform;
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(menu);
        go.name = "WorldMenu";
        UIMainMenu.Child(go, "WorldUI");
        WorldMenu worldMenu = go.GetComponent<WorldMenu>();
        UIBarrage barrage = go.GetComponentInChildren<UIBarrage>();
        EventDelegate.Set(barrage.btnSend.onClick, barrage.OnSendBarrageClicked);
        foreach (WorldInfoPanel panel in new WorldInfoPanel[] { worldMenu.bigInfoPanel, worldMenu.smallInfoPanel })
            panel.GetComponent<TweenPosition>().onFinished.Add(new EventDelegate(worldMenu.onTweenFinished));
        WorldBattleLogPopup logs = Resources.Load<GameObject>("GUI/Popups/WorldBattleLogPopup").GetComponent<WorldBattleLogPopup>();
        foreach (UIWrapContent wrap in new UIWrapContent[] { logs.wrapBattle, logs.wrapMonster, logs.wrapCollect, logs.wrapActivity })
            for (int i = wrap.transform.childCount; i < 5; i++)
                NGUITools.AddChild(wrap.gameObject, Resources.Load<GameObject>("WorldBattleLogItem"));
    }

    /// The barrage's prefab: its lanes (`Barrage`, 64 high, of `BarrageSlot`s moving 300 a second).
    internal static UIBarrage BarragePrefab()
    {
        UIBarrage barrage = Resources.Load<UIBarrage>("UIBarrage");
        barrage.prefab = Resources.Load<GameObject>("Barrage");
        Barrage lanes = barrage.prefab.GetComponent<Barrage>();
        lanes.slotHeight = 64;
        lanes.moveSpeed = 300f;
        lanes.prefab = Resources.Load<GameObject>("BarrageSlot");
        return barrage;
    }
}
