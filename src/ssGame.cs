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

    /// <summary>The server list (table ServerStatusListData) by server id.</summary>
    public Dictionary<uint, RESINFO.ServerStatusListData> m_ServerStatusList = new Dictionary<uint, RESINFO.ServerStatusListData>();

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        Interface.GameRunning = true;
    }

    void Start()
    {
    }

    void Update()
    {
    }

    public RESINFO.ServerStatusListData GetServerInfo(uint serverId)
    {
        RESINFO.ServerStatusListData data;
        m_ServerStatusList.TryGetValue(serverId, out data);
        return data;
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }
}
