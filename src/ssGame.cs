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

    /// <summary>The servers of the server-list table, by id.</summary>
    public Dictionary<uint, RESINFO.ServerStatusListData> m_ServerStatusList = new Dictionary<uint, RESINFO.ServerStatusListData>();

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        Interface.GameRunning = true;
    }

    void Start()
    {
        ProfileHelper.Instance.LoadTables();
        foreach (RESINFO.ServerStatusListData server in ProfileHelper.Instance.getServerStatusList())
            m_ServerStatusList[(uint)server.iID] = server;
    }

    void Update()
    {
        ResourceManager.Instance.Update();
    }

    /// <summary>The server-list row of a server id, null when there is none.</summary>
    public RESINFO.ServerStatusListData GetServerInfo(uint serverId)
    {
        RESINFO.ServerStatusListData server;
        return m_ServerStatusList.TryGetValue(serverId, out server) ? server : null;
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }
}
