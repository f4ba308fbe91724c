using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Chat lines sent and received. SendMessage sends a line (CGChat) and keeps it; the battle barrage
/// shows the barrage lines it has not shown yet.
/// </summary>
public class ChatManager : Singleton<ChatManager>
{
    public const int MaxMessages = 100;

    private List<CHAT_MSG_INFO> messages = new List<CHAT_MSG_INFO>();
    private Dictionary<ENUM_CHAT_TYPE, float> lastSendTime = new Dictionary<ENUM_CHAT_TYPE, float>();

    /// <summary>
    /// Keeps a line received from the server (or sent by this player).
    /// </summary>
    public CHAT_MSG_INFO AddMessage(ENUM_CHAT_TYPE type, string msg, bool isSend)
    {
        CHAT_MSG_INFO info = new CHAT_MSG_INFO();
        info.chatType = type;
        info.msg = msg;
        info.isSend = isSend;
        messages.Add(info);
        if (messages.Count > MaxMessages)
            messages.RemoveAt(0);
        return info;
    }

    public List<CHAT_MSG_INFO> GetUnBarragedList()
    {
        List<CHAT_MSG_INFO> list = new List<CHAT_MSG_INFO>();
        foreach (CHAT_MSG_INFO info in messages)
        {
            if (info.chatType == ENUM_CHAT_TYPE.CHAT_TYPE_BARRAG && info.barrageCount == 0)
                list.Add(info);
        }
        return list;
    }

    public void SendMessage(ENUM_CHAT_TYPE type, string msg, bool broadcast)
    {
        CGChat chat = new CGChat();
        chat.SetChatType((byte)type);
        chat.SetContex(ToContex(msg));
        chat.SetBroadcast((byte)(broadcast ? 1 : 0));
        NetManager.GetMe().SendCSPacket(chat);
        // A barrage line is a world line shown over the battle: it shares the normal channel's send
        // timer, which the barrage's send button waits on.
        lastSendTime[type == ENUM_CHAT_TYPE.CHAT_TYPE_BARRAG ? ENUM_CHAT_TYPE.CHAT_TYPE_NORMAL : type] = Time.realtimeSinceStartup;
        AddMessage(type, msg, true);
    }

    /// <summary>
    /// Seconds since this player last sent a line of the type (a large value when never).
    /// </summary>
    public float TimeFromLastSendMsg(ENUM_CHAT_TYPE type)
    {
        float t;
        if (!lastSendTime.TryGetValue(type, out t))
            return float.MaxValue;
        return Time.realtimeSinceStartup - t;
    }

    /// <summary>
    /// Shares a world battle report (by its log pool index) in the shared channel.
    /// </summary>
    public void ShareBattleReport(bool isPVE, string opponentName, WORLD_BATTLE_TYPE type, string guildName, uint poolIndex)
    {
        string text = string.IsNullOrEmpty(guildName) ? opponentName : "[" + guildName + "]" + opponentName;
        CGChat chat = new CGChat();
        chat.SetChatType((byte)ENUM_CHAT_TYPE.CHAT_TYPE_SHARED);
        chat.SetShareType((byte)(isPVE ? 0 : 1));
        chat.SetSubType((byte)type);
        chat.SetIndex(poolIndex);
        chat.SetContex(ToContex(text));
        NetManager.GetMe().SendCSPacket(chat);
        lastSendTime[ENUM_CHAT_TYPE.CHAT_TYPE_SHARED] = Time.realtimeSinceStartup;
    }

    // The packet keeps the text zero-terminated, so one byte more than the text.
    static byte[] ToContex(string msg)
    {
        byte[] text = StringUtility.StringToUTF8Bytes(msg ?? "");
        byte[] contex = new byte[text.Length + 1];
        System.Array.Copy(text, contex, text.Length);
        return contex;
    }
}
