using System.IO;
using System.Text;
using RESINFO;
using tsf4g_tdr_csharp;
using UnityEngine;
using Xunit;
using E = tsf4g_tdr_csharp.TdrError.ErrorType;

public class TablesTests
{
    static byte[] Str(string s, int capacity)
    {
        byte[] b = new byte[capacity];
        Encoding.UTF8.GetBytes(s).CopyTo(b, 0);
        return b;
    }

    /// <summary>Job 1: the start loads the shipped tables; the getters and the server list serve their rows.</summary>
    [Fact]
    public void StartLoadsTheTables()
    {
        EngineLoop.Reset();
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(1);

        ServerStatusListData server = ssGame.Instance.GetServerInfo(1);
        Assert.Equal("127.0.0.1", StringUtility.UTF8BytesToString(ref server.szServerIp));
        Assert.Equal(7000, server.iServerPort);
        Assert.Null(ssGame.Instance.GetServerInfo(2));

        ProfileHelper tables = ProfileHelper.Instance;
        ItemData item = tables.getItemData(1002);
        Assert.Equal("ITEM_NAME_1002", StringUtility.UTF8BytesToString(ref item.szName));
        Assert.Equal(200, item.iMoneyPrice);
        Assert.Equal(2, tables.GetSummonConfigData(2).iDropID);
        Assert.Equal(21, tables.GetDropConfigData(2).wDropID1);
        Assert.Equal(2, tables.GetNormalTask(1).iSuccessorTask1);
        Assert.Equal(2001, tables.GetFirstPurchaseConfig().iStuffID2);

        // A hero row is hero id * 10 + star; the summon list has each hero at its lowest star.
        Assert.Equal(21, tables.getCharBaseData(1, 2).iHeroQuanlity);
        Assert.Equal(1, tables.GetCanSummonHeroList()[1]);
        Assert.Equal(new[] { 1, 2, 3, 9, 20, 54 }, tables.GetCanSummonHeroIdList());

        // Every daily type 0..63 has a row (blank without one in the table), none past it.
        Assert.Equal(10, tables.GetDailyTask(2).iLvCondition);
        Assert.Equal(0, tables.GetDailyTask(63).iID);
        Assert.Null(tables.GetDailyTask(64));

        // Banned words are starred out, letter for letter.
        Assert.Equal("no ***** here, *******", tables.checkBanString("no cheat here, badword"));
        EngineLoop.Reset();
    }

    /// <summary>A file whose header count and rows disagree gives the header's count of rows.</summary>
    [Fact]
    public void HeaderCountRulesTheRows()
    {
        GuildBossData[] rows = ResourceManager.GetTDRData<GuildBossData>(BossFile(3, 2));
        Assert.Equal(3, rows.Length);
        Assert.Equal(new[] { 1, 2, 0 }, new[] { rows[0].iID, rows[1].iID, rows[2].iID });
        Assert.Equal(20, rows[1].iLevel);

        rows = ResourceManager.GetTDRData<GuildBossData>(BossFile(1, 2));
        Assert.Single(rows);
        Assert.Equal(10, rows[0].iLevel);
    }

    static byte[] BossFile(int count, int rows)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        w.Write(TResHeadAll.MAGIC); w.Write(1); w.Write(8); w.Write(count);
        for (int i = 1; i <= rows; i++)
        {
            w.Write(i); w.Write(i * 10);
        }
        return ms.ToArray();
    }

    /// <summary>Job 3: a queued request runs when the game ticks and hands bytes or the error to its callbacks.</summary>
    [Fact]
    public void RequestQueueDeliversOnUpdate()
    {
        EngineLoop.Reset();
        new GameObject("GameWorld").AddComponent<ssGame>();
        string url = ResourceManager.GetTDRDataPath("ServerStatusListData");
        byte[] got = null;
        string error = null;
        ResourceManager.Instance.RequestWWW(url, h => { got = h.RetainAsBytes(); h.Release(); }, null);
        string text = null;
        ResourceManager.Instance.RequestWWW(Application.streamingAssetsPath + "/src/ItemData.txt", h => { text = h.RetainAsText(); h.Release(); }, null);
        ResourceManager.Instance.RequestWWW(url + ".missing", null, h => error = h.error);
        Assert.Null(got);

        // Requests left queued by earlier tests go first: tick until ours are through.
        for (int i = 0; i < 300 && (got == null || text == null || error == null); i++)
            EngineLoop.Frame();
        Assert.Contains("szName=ITEM_NAME_1001", text);
        Assert.Equal(File.ReadAllBytes(url), got);
        Assert.Single(ResourceManager.GetTDRData<ServerStatusListData>(got));
        Assert.Contains("missing", error);
        Assert.Equal(1f, ResourceManager.Instance.Progress);
        EngineLoop.Reset();
    }

    /// <summary>Job 2: a row packs to network form, unpacks to equal fields and visualizes.</summary>
    [Fact]
    public void RowPacksUnpacksAndVisualizes()
    {
        ServerStatusListData row = new ServerStatusListData();
        row.iID = 1;
        row.szServerName = Str("Local", row.szServerName.Length);
        row.szServerIp = Str("127.0.0.1", row.szServerIp.Length);
        row.iServerPort = 7000;
        row.iServerStatus = -2;

        byte[] buf = new byte[1024];
        int used = 0;
        Assert.Equal(E.TDR_NO_ERROR, row.pack(ref buf, buf.Length, ref used, 0));
        // Network order: iID first, big-endian; then the name's length (with its NUL) and text.
        Assert.Equal(new byte[] { 0, 0, 0, 1, 0, 0, 0, 6, (byte)'L' }, buf[..9]);

        ServerStatusListData back = new ServerStatusListData();
        int read = 0;
        Assert.Equal(E.TDR_NO_ERROR, back.unpack(ref buf, used, ref read, 99));
        Assert.Equal(used, read);
        Assert.Equal(7000, back.iServerPort);
        Assert.Equal(-2, back.iServerStatus);
        Assert.Equal("127.0.0.1", StringUtility.UTF8BytesToString(ref back.szServerIp));

        string text = "";
        Assert.Equal(E.TDR_NO_ERROR, back.visualize(ref text, 0, '\n'));
        Assert.Contains("[szServerIp]: 127.0.0.1\n", text);
        Assert.Contains("[iServerPort]: 7000\n", text);

        // A nested record array prints each element's heading, then the element one level in.
        RandomDropReward reward = new RandomDropReward();
        reward.astDropData[1].wDropID = 42;
        text = "";
        reward.visualize(ref text, 0, '\n');
        Assert.Contains("[astDropData][1]\n    [wDropType]: 0\n    [wDropID]: 42\n", text);
    }

    /// <summary>The resource form (load) is little-endian with fixed string slots, and the reader stays so.</summary>
    [Fact]
    public void LoadReadsTheResourceForm()
    {
        byte[] buf = new byte[8 + 8];
        buf[0] = 7;     // GuildBossData.iID = 7
        buf[4] = 0x2C; buf[5] = 1;    // iLevel = 300
        TdrReadBuf src = new TdrReadBuf(ref buf, buf.Length);
        GuildBossData boss = new GuildBossData();
        Assert.Equal(E.TDR_NO_ERROR, boss.load(ref src, 0));
        Assert.Equal(7, boss.iID);
        Assert.Equal(300, boss.iLevel);
        int next = 0;
        src.readInt32(ref next);
        Assert.Equal(0, next);

        // Every daily task row is 4 + 93 + 4 + 93 + 18 * 4 bytes, whatever its strings hold.
        byte[] day = new byte[266];
        int used = 0;
        Assert.Equal(E.TDR_NO_ERROR, new DailyTaskData().load(ref day, day.Length, ref used, 0));
        Assert.Equal(266, used);
    }

    /// <summary>The error codes of bad input: buffers, cut versions, string lengths.</summary>
    [Fact]
    public void BadInputGivesTheTdrErrors()
    {
        DailyTaskData task = new DailyTaskData();
        int used = 0;
        byte[] none = null;
        Assert.Equal(E.TDR_ERR_INVALID_BUFFER_PARAMETER, task.unpack(ref none, 0, ref used, 0));
        byte[] two = new byte[2];
        Assert.Equal(E.TDR_ERR_INVALID_BUFFER_PARAMETER, task.pack(ref two, 3, ref used, 0));
        Assert.Equal(E.TDR_ERR_SHORT_BUF_FOR_READ, task.unpack(ref two, 2, ref used, 0));
        Assert.Equal(E.TDR_ERR_SHORT_BUF_FOR_WRITE, task.pack(ref two, 2, ref used, 0));
        uint sizeInfo = 0;
        Assert.Equal(E.TDR_ERR_HAVE_NOT_SET_SIZEINFO, task.getSizeInfo(two, 2, ref sizeInfo));

        // The cut version is clamped to 1..CURRVERSION, so with BASEVERSION == CURRVERSION == 1
        // no cutVer is too small: 0 and 99 both pack.
        byte[] buf = new byte[512];
        Assert.Equal(E.TDR_NO_ERROR, task.pack(ref buf, buf.Length, ref used, 0));
        Assert.Equal(E.TDR_NO_ERROR, task.pack(ref buf, buf.Length, ref used, 99));
        Assert.Equal(DailyTaskData.BASEVERSION, DailyTaskData.CURRVERSION);

        // A title without its NUL in the 93-byte slot does not pack.
        task.szTitle = Str(new string('x', 93), 93);
        Assert.Equal(E.TDR_ERR_STR_LEN_TOO_BIG, task.pack(ref buf, buf.Length, ref used, 0));

        // The title's length prefix follows iID; the checks run in order: room, capacity, at
        // least the NUL, then the NUL must end the text exactly.
        Assert.Equal(E.TDR_ERR_SHORT_BUF_FOR_READ, UnpackTitle(1000, ""));
        Assert.Equal(E.TDR_ERR_STR_LEN_TOO_BIG, UnpackTitle(94, ""));
        Assert.Equal(E.TDR_ERR_STR_LEN_TOO_SMALL, UnpackTitle(0, ""));
        Assert.Equal(E.TDR_ERR_STR_LEN_CONFLICT, UnpackTitle(3, "abc"));
        Assert.Equal(E.TDR_ERR_STR_LEN_CONFLICT, UnpackTitle(3, "a\0\0"));
    }

    static E UnpackTitle(uint length, string text)
    {
        byte[] buf = new byte[300];
        buf[3] = 1;
        buf[4] = (byte)(length >> 24); buf[5] = (byte)(length >> 16); buf[6] = (byte)(length >> 8); buf[7] = (byte)length;
        Encoding.ASCII.GetBytes(text).CopyTo(buf, 8);
        int used = 0;
        return new DailyTaskData().unpack(ref buf, buf.Length, ref used, 0);
    }
}
