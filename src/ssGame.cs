using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's root object, on the GameWorld object that lives for the whole run: it creates the game's
/// services at start and ticks them every frame.
/// </summary>
public class ssGame : MonoBehaviour
{
    public static ssGame Instance;

    /// <summary>The camera of the UI root.</summary>
    public static Camera UICamera;

    /// <summary>The battle scene's world, while a battle scene is loaded (ssGameWorld sets it).</summary>
    public ssGameWorld GameWorld;

    private bool buttonSfxLoaded;

    /// <summary>The servers of the server-list table, by id.</summary>
    public Dictionary<uint, RESINFO.ServerStatusListData> m_ServerStatusList = new Dictionary<uint, RESINFO.ServerStatusListData>();

    // World map entry: select the castle, or jump to a tile (-1 = none); both are used once by WorldMenu.
    public bool SelectCastale;
    public int WorldJumpCoodX = -1;
    public int WorldJumpCoodY = -1;
    public bool autoOpenMapBuyPhysical;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        Interface.GameRunning = true;
        CreateUIRoot();
    }

    /// <summary>
    /// The UI root (tagged "UIRoot") that screens, popups and prompts go under, kept for the whole run,
    /// with the UI camera that NGUI's taps come through.
    /// </summary>
    void CreateUIRoot()
    {
        GameObject root = new GameObject("UIRoot");
        root.tag = "UIRoot";
        root.AddComponent<UIRoot>();
        DontDestroyOnLoad(root);
        GameObject cameraObj = new GameObject("Camera");
        cameraObj.transform.parent = root.transform;
        UICamera = cameraObj.AddComponent<Camera>();
        UICamera.orthographic = true;
        UICamera.orthographicSize = 1f;
        cameraObj.AddComponent<global::UICamera>();
    }

    void Start()
    {
        ProfileHelper.Instance.LoadTables();
        foreach (RESINFO.ServerStatusListData server in ProfileHelper.Instance.getServerStatusList())
            m_ServerStatusList[(uint)server.iID] = server;
        Singleton<MonsterProfile>.Instance.init();
        ssGuideMgr.Create();
        NetManager.GetMe();
        GameProcedure.InitStaticMemeber();
        GameProcedure.SetActiveProc(GameProcedure.s_pProcLogIn, false);
        new GameObject("ViewSplash").AddComponent<ViewSplash>();
    }

    void Update()
    {
        ResourceManager.Instance.Update();
        GameProcedure.TickActive();
        ssAudioManager.Instance.Update();
        Singleton<EnergyManager>.Instance.Update();
        Singleton<GuildManager>.Instance.Update();
        Singleton<PlayerProfile>.Instance.getTaskProfile().Update();
        // The guild boss reminders pop on the main menu only.
        bool inMenu = Application.loadedLevelName == "MenuScene";
        if (inMenu)
            Singleton<GuildBossReminderManager>.Instance.Update();
        // The button sounds load once the main menu is first reached.
        if (!buttonSfxLoaded && inMenu)
        {
            buttonSfxLoaded = true;
            ssAudioManager.Instance.LoadSoundEffect();
        }
        FrameUtil.Update();
    }

    /// <summary>The server-list row of a server id, null when there is none.</summary>
    public RESINFO.ServerStatusListData GetServerInfo(uint serverId)
    {
        RESINFO.ServerStatusListData server;
        return m_ServerStatusList.TryGetValue(serverId, out server) ? server : null;
    }

    /// <summary>A scene load through the Loading scene has finished: drop what the old scene used.</summary>
    public void OnLoadingComplete()
    {
        Resources.UnloadUnusedAssets();
    }

    /// <summary>Plays the cloud cover backward to uncover the screen.</summary>
    public void moveOutCloud()
    {
        if (ssLoading.Instance != null)
            ssLoading.Instance.StartMoveAnim(false);
    }

    public bool getMoveAnimPlaying(bool moveIn)
    {
        return ssLoading.Instance != null && ssLoading.Instance.IsMoveAnimPlaying();
    }

    /// <summary>Leaves the map for the castle (the main menu scene).</summary>
    public void returnToCastle()
    {
        Application.LoadLevel("MenuScene");
    }

    /// <summary>The login server refused the client's version: tell the player to update and drop the connection.</summary>
    public void OnVersionChange()
    {
        if (ViewSplash.Instance != null)
        {
            ViewSplash.Instance.ShowMessageBox(Localization.Get("UI_CLIENT_VERSION_WRONG"), 2.0f, true);
        }
        NetManager.GetMe().Close();
        GameProcedure.s_pProcLogIn.SetStatus(CGamePro_Login.PLAYER_LOGIN_STATUS.LOGIN_SELECT_SERVER);
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }
}
