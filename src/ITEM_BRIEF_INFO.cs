/// <summary>An item id and count as a request carries them.</summary>
public class ITEM_BRIEF_INFO
{
    public short m_ItemID;
    public short m_ItemCount;

    public static uint GetSize()
    {
        return 4;
    }

    public void Read(SocketInputStream iStream)
    {
        iStream.ReadInt16(ref m_ItemID);
        iStream.ReadInt16(ref m_ItemCount);
    }

    public void Write(SocketOutputStream oStream)
    {
        oStream.WriteInt16(m_ItemID);
        oStream.WriteInt16(m_ItemCount);
    }
}
