/*
 * Client request for a character's detailed attributes, sent under ID CMSG_CHAR_DETAIL_ATTR with a
 * single unsigned 32-bit object ID as its body, so its size is fixed at 4 bytes. setTargetID fills
 * the ID before writing, and getTargetID reads it back after Read.
 */
using System;


public class CGAskDetailAttrib : Packet
{
    /// <summary>
    /// 被点击的角色的ObjID
    /// </summary>
    uint m_ObjID;

    public CGAskDetailAttrib()
    {
    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadUInt32(ref m_ObjID);

        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt32(m_ObjID);

        return true;
    }

    public override UInt32 Execute()
    {
        return CGAskDetailAttribHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_CHAR_DETAIL_ATTR;
    }

    public override UInt32 GetPacketSize()
    {
        return (UInt32)sizeof(uint);
    }

    public uint getTargetID()
    {
        return m_ObjID;
    }

    public void setTargetID(uint idTarget)
    {
        m_ObjID = idTarget;
    }
}
