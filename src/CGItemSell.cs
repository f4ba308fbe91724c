/// <summary>
/// Sends a list of bag-slot sales: a count byte, then for each entry a 16-bit bag index and a
/// 32-bit number. Entries are appended with SetBagIndex. Read takes nothing from the stream.
/// </summary>
public class CGItemSell :Packet
{
    byte m_cCount;

    short[] m_nBagIndex = new short[10];
    int[] m_nSellNum = new int[10];

    public CGItemSell()
    {
    }


    public override bool Read(SocketInputStream iStream)
    {
        return true;
    }
	

    public override bool Write(SocketOutputStream oStream)
    {

        oStream.WriteUInt8(m_cCount);
		
        for(byte i=0;i<m_cCount;i++)
        {
            oStream.WriteInt16(m_nBagIndex[i]);
            oStream.WriteInt32(m_nSellNum[i]);
        }
        return true;
    }
	

    public override uint Execute()
    {
        return CGItemSellHandler.Execute(this);
    }
	
	public override ushort GetPacketID(){ return (int)PacketType.CMD_CG_ITEMSELL; }

    /// <summary>
    /// Example: 3 entries give 1 + 6 × 3 = 19 bytes.
    /// </summary>
    public override uint GetPacketSize(){ return 1 + (uint)(2+4) * m_cCount; }	

    /// <summary>
    /// Stores the entry at slot m_cCount and then advances it. The arrays hold 10 entries, so at
    /// most 10 fit.
    /// </summary>
    public void SetBagIndex(short index,int number)
    {
        m_nBagIndex[m_cCount] = index;
        m_nSellNum[m_cCount] = number;
        m_cCount++;
    }
    
};
