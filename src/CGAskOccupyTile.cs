/// <summary>
/// Serializes a request under CMSG_ASK_OCCUPY_TILE in this order for both Read and Write: a 32-bit
/// tile index, three hero id bytes, three HERO_BRIEF_INFO records and a guide-step byte. Callers
/// fill it through setTileIndex, setHeroID, setHeroBrief and setGuideStep, and the two per-slot
/// setters ignore any index of 3 or more. Execute passes the packet to CGAskOccupyTileHandler.
/// </summary>
public class CGAskOccupyTile : Packet
{
    private int tileIndex;
    /// <summary>
    /// Both arrays have three fixed slots, and Read and Write loop over all three every time, so
    /// every slot is sent whether it was set or not.
    /// </summary>
    private byte[] heroIDs = new byte[3];
    private HERO_BRIEF_INFO[] heroesInfo = new HERO_BRIEF_INFO[3];
    private byte guideStep;
 	public CGAskOccupyTile()
 	{

 	}

	public override bool Read(SocketInputStream iStream)
	{
        iStream.ReadInt32(ref tileIndex);
        for (int i = 0; i < 3; ++i)
        {
            iStream.ReadUInt8(ref heroIDs[i]);
        }
        for (int i = 0; i < 3; ++i)
        {
            heroesInfo[i].Read(iStream);
        }

        iStream.ReadUInt8(ref guideStep);
		return( true );
	}

	public override bool Write(SocketOutputStream oStream)
	{
        oStream.WriteInt32(tileIndex);
        for (int i = 0; i < 3; ++i)
        {
            oStream.WriteUInt8(heroIDs[i]);
        }
        for (int i = 0; i < 3; ++i)
        {
            heroesInfo[i].Write(oStream);
        }
        
        oStream.WriteUInt8(guideStep);
		return( true );
	}

    public override uint Execute()
    {
        return CGAskOccupyTileHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_ASK_OCCUPY_TILE;
    }

    public override uint GetPacketSize()
    {
        // The size is 4 + 3 + 3 × HERO_BRIEF_INFO.GetSize() + 1. For example, with a record size
        // of 5 this gives 4 + 3 + 15 + 1 = 23.
        return ((uint)(sizeof(int) + sizeof(byte) * 3 + HERO_BRIEF_INFO.GetSize() * 3 + sizeof(byte)));
    }

	public void setTileIndex( int index )
	{
		tileIndex = index; 
	}

	public int getTileIndex()
	{
		return tileIndex;
	}

	public void setHeroID( uint index , byte heroID )
	{
		// An index of 3 or more is dropped without any error and the array is left unchanged.
		if( index < 3 )
		{
			heroIDs[index] = heroID; 
		}
	}
	public void setHeroBrief( uint index , byte id , byte level , byte star, byte stepstar, byte grade )
	{
		if( index < 3 )
		{
			heroesInfo[index].m_HeroID = id;
			heroesInfo[index].m_Level = level;
            heroesInfo[index].m_Star = star;
            heroesInfo[index].m_StepStar = stepstar;
            heroesInfo[index].m_Grade = grade;
		}
	}
	public void setGuideStep( byte step)
	{
		guideStep  = step; 
	}
};
