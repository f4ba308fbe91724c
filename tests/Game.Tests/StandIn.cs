using UnityEngine;

/// The tests' way to the stand-in server: started on a free port with the given replies, and server 1 of
/// the game's list (which the start fills) pointed at it.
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
}
