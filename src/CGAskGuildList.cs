/*
 * Client request for guild list information made of a type byte, a 32-bit guild ID and an 8-byte
 * name field, always 1 + 4 + 8 = 13 bytes. The name always travels as exactly 8 raw bytes,
 * whatever its real length.
 */
using System;
using System.Collections.Generic;

//打开军团秘境战请求信息
public class CGAskGuildList : Packet
{
    byte m_Type;            //类型
    uint m_GuildID;         //军团ID
    byte[] m_Name = new byte[8];      //名称

    public CGAskGuildList()
    {
    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref m_Type);
        iStream.ReadUInt32(ref m_GuildID);
        iStream.Read(m_Name, (UInt16)8);
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_Type);
        oStream.WriteUInt32(m_GuildID);
        oStream.Write(m_Name, (UInt16)8);
        return true;
    }

    public override UInt32 Execute()
    {
        return (UInt32)CGAskGuildListHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_GUILDLIST;
    }

    public override UInt32 GetPacketSize()
    {
        UInt32 size = sizeof(byte) + sizeof(uint) + (ushort)8;

        return size;
    }

    public void SetType(byte Type)
    {
        m_Type = Type;
    }

    public void SetID(uint id)
    {
        m_GuildID = id;
    }

    public void SetName(byte[] name)
    {
        // Array.CopyTo throws if the name holds more than 8 bytes. A shorter name overwrites only
        // its own length and leaves the earlier bytes after it in place.
        name.CopyTo(m_Name, 0);
    }
}
