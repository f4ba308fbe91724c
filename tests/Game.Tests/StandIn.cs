extern alias host;

using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

/// The tests' way to the stand-in server: started on a free port with the given replies, and server 1 of
/// the game's list (which the start fills) pointed at it; the game started afresh and logged in there; frames
/// pumped until a condition holds, and the requests the server got.
static class StandIn
{
    /// The login handshake: version, account, hand-off to the game server (this server again), the scene
    /// (a level-1 player who has finished the guide).
    public const string Login =
        "CLCheckVersion -> LCRetLogin Result=0\n" +
        "CLAskLogin -> LCRetCharLogin Result=ASKCHARLOGIN_SUCCESS ServerIP=127.0.0.1 ServerPort=$PORT UserKey=77 Account=tester PlayerGUID=10001\n" +
        "CGConnect -> GCConnect Result=LOGINCR_SUCCESS\n" +
        "CGEnterScene -> GCEnterScene Result=0 m_Level=1 m_GuideStep=40\n";

    /// The sample reply file the host's session uses.
    public static string Sample
    {
        get { return System.IO.File.ReadAllText(Application.streamingAssetsPath + "/../stubs/GameServer/replies.txt"); }
    }

    public static StandInServer Serve(string replies)
    {
        StandInServer server = new StandInServer(replies) { Out = System.IO.TextWriter.Null };
        server.Start(0);
        PointAt(server.Port);
        return server;
    }

    /// Points server 1 of the list at this port on this machine.
    public static void PointAt(int port)
    {
        RESINFO.ServerStatusListData row = new RESINFO.ServerStatusListData();
        System.Text.Encoding.ASCII.GetBytes("127.0.0.1").CopyTo(row.szServerIp, 0);
        row.iID = 1;
        row.iServerPort = port;
        ssGame.Instance.m_ServerStatusList[1] = row;
    }

    /// The game started afresh as the host starts it: the engine's objects gone, these singletons (Singleton<T>'s,
    /// or CDataPool) new at their next use, and the battle manager always (a test that ends on an unanswered
    /// end of battle leaves it waiting for that answer), the host's scenes registered, the root object's first frames run.
    public static void StartGame(params Type[] fresh)
    {
        EngineLoop.Reset();
        Fresh(fresh.Append(typeof(BattleManager)).ToArray());
        host::Program.RegisterScenes();
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(2);
    }

    /// These singletons (Singleton<T>'s, or CDataPool) new at their next use.
    public static void Fresh(params Type[] types)
    {
        foreach (Type t in types)
            (t == typeof(CDataPool) ? t.GetField("s_pMe", BindingFlags.NonPublic | BindingFlags.Static)
                : typeof(Singleton<>).MakeGenericType(t).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static)).SetValue(null, null);
    }

    /// The started game logs in to server 1 through a stand-in server with these replies; pump until it is in.
    public static StandInServer LogInWith(string replies)
    {
        StandInServer server = Serve(replies);
        VariableSystem.CurServerID = 1;
        GameProcedure.s_pProcLogIn.ConnectToLoginServer();
        return server;
    }

    /// Frames, a little wall time each (the socket), until done; false if it never is. With checkFirst a
    /// condition that holds already runs no frame.
    public static bool Pump(Func<bool> done, int frames = 300, int sleepMs = 10, bool checkFirst = false)
    {
        if (checkFirst && done()) return true;
        for (int i = 0; i < frames; i++)
        {
            EngineLoop.Frame();
            if (done()) return true;
            Thread.Sleep(sleepMs);
        }
        return false;
    }

    /// The requests the game handed to NetManager to send, oldest first.
    public static System.Collections.Generic.Queue<Packet> Sent()
    {
        return (System.Collections.Generic.Queue<Packet>)typeof(NetManager).GetField("mCSPacketQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(NetManager.GetMe());
    }

    /// Pumps until the server got a request that starts with the first part and holds the others.
    public static bool WaitSent(this StandInServer server, params string[] parts)
    {
        return server.WaitSent(1, parts);
    }

    /// Pumps until the server got count such requests.
    public static bool WaitSent(this StandInServer server, int count, params string[] parts)
    {
        return Pump(() => { lock (server.Requests) return server.Requests.Count(r => r.StartsWith(parts[0]) && parts.All(r.Contains)) >= count; });
    }
}
