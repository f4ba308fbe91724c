/*
 * Sends one hero operation: hero id, operation type and index, then a tail chosen by the type. Mix
 * and quick mix add a byte parameter and an item count. Final equip adds a count and that many
 * ITEM_BRIEF_INFO records, and skin and recover add nothing. Create-neighbour adds a count byte
 * and that many hero-id bytes, and any other type adds an item id, a count and the records. Read,
 * Write and GetPacketSize branch on m_type in the same way, so a change to one branch must be made
 * in all three.
 */
using System;

public class CGManipulateHero :Packet
{	
	byte	m_bParam;
	short	m_HeroID;
	/// <summary>
	/// Starts at -1 from the constructor and selects the tail in Read, Write and GetPacketSize.
	/// </summary>
	int			m_type;
	int			m_index;
	int				m_itemID;
	int		m_nItemCount;
	byte	m_heroCount;

	/// <summary>
	/// Holds up to 512 records. Read creates each record it fills. For Write, the first
	/// m_nItemCount entries must already be filled, through GetItem or SetItem.
	/// </summary>
	ITEM_BRIEF_INFO [] m_Item;
	/// <summary>
	/// Holds at most 30 hero ids, and SetHeroIds caps the count to fit.
	/// </summary>
	byte [] m_heroIds;

    public CGManipulateHero()
    {
		m_Item = new ITEM_BRIEF_INFO[512];
		m_heroIds = new byte[30];
        m_type = -1;
        m_index = 0;
		m_bParam = 0;
    }
    

    /// <summary>Mirrors Write, branch for branch (the server's side reads it).</summary>
    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadInt16(ref m_HeroID);
        iStream.ReadInt32(ref m_type);
        iStream.ReadInt32(ref m_index);
		if(m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_MIX
			|| m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_QUICKMIX)
		{
			iStream.ReadUInt8(ref m_bParam);
			iStream.ReadInt32(ref m_nItemCount);
		}
		else if(m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_CREATENEIGHBOUR)
		{
			iStream.ReadUInt8(ref m_heroCount);
			for (int i = 0; i < m_heroCount; i++)
				iStream.ReadUInt8(ref m_heroIds[i]);
		}
		else if(m_type != (int)HERO_MANIPULATE_TYPE.MANTYPE_SKIN
			&& m_type != (int)HERO_MANIPULATE_TYPE.MANTYPE_RECOVER)
		{
			if(m_type != (int)HERO_MANIPULATE_TYPE.MANTYPE_FINALEQUIP)
				iStream.ReadInt32(ref m_itemID);
			iStream.ReadInt32(ref m_nItemCount);
			// Here the count sets how many records follow. In the mix branch the count travels
			// without any records.
			for(int i=0;i<m_nItemCount;i++)
			{
				m_Item[i] = new ITEM_BRIEF_INFO();
				m_Item[i].Read(iStream);
			}
		}
        return true;
    }
	

    public override bool Write(SocketOutputStream oStream)
    {         
        oStream.WriteInt16(m_HeroID);           
        oStream.WriteInt32(m_type);
        oStream.WriteInt32(m_index);
        if(m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_MIX
			|| m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_QUICKMIX)
		{
			oStream.WriteUInt8(m_bParam);
			oStream.WriteInt32(m_nItemCount);
		}
		else if(m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_FINALEQUIP)
		{
			oStream.WriteInt32(m_nItemCount);
			for( int i=0;i<m_nItemCount;i++)
			{
				m_Item[i].Write(oStream);
			}
		}	
		else if(m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_SKIN 
			|| m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_RECOVER)
		{
			
		}
		else if (m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_CREATENEIGHBOUR)
		{
			oStream.WriteUInt8(m_heroCount);
			for (int i = 0; i < m_heroCount; i++)
			{
				oStream.WriteUInt8(m_heroIds[i]);
			}
		}
		else
		{     // 当训练武器时
            oStream.WriteInt32(m_itemID);
            oStream.WriteInt32(m_nItemCount);
            for(int i=0;i<m_nItemCount;i++)
            {
                m_Item[i].Write(oStream);
            }
		}
        return true;
    }
	

    public override uint Execute()
    {
        return CGManipulateHeroHandler.Execute(this);
    }
	
	public override ushort GetPacketID(){ return (int)PacketType.CMD_CG_MANIPULATEHERO; }

	public override uint GetPacketSize() 
    { 
        // The header is 2 + 4 + 4 = 10 bytes. Example: create-neighbour with 3 hero ids gives 10 +
        // 1 + 3 = 14 bytes.
        uint uiSize = SIZE_INT16+SIZE_INT32+SIZE_INT32;
		if(m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_MIX
			|| m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_QUICKMIX)
		{
			uiSize += SIZE_UINT8 + SIZE_INT32;
		}
		else if(m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_FINALEQUIP)
		{
			// Final equip adds the count plus one fixed-size record per item.
			uiSize += SIZE_INT32 + (uint)ITEM_BRIEF_INFO.GetSize()*(uint)m_nItemCount;
		}
		else if(m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_SKIN 
			|| m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_RECOVER)
		{
			
		}
		else if (m_type == (int)HERO_MANIPULATE_TYPE.MANTYPE_CREATENEIGHBOUR)
		{
			uiSize += (uint)(SIZE_UINT8 + SIZE_UINT8 * m_heroCount);
		}
		else
		{
			// Other types add the item id, the count and the records. With 2 records of size s,
			// the total is 10 + 8 + 2s.
			uiSize += SIZE_INT32+SIZE_INT32+(uint)ITEM_BRIEF_INFO.GetSize()*(uint)m_nItemCount;
		}
        return uiSize;
    }	

    public void SetHeroID(short id)                 { m_HeroID = id; }
    public short GetHeroID()                        { return m_HeroID; }

	public int GetType()
	{
		return m_type;
	}

	public void SetType(int type)
	{
		m_type = type;
	}
	public int GetIndex()
	{
		return m_index;
	}

    public void SetIndex(int index)
    {
        m_index = index;
    }
	public int GetItemID()
	{
		return m_itemID;
	}

	public void SetItemID(int id)
	{
		m_itemID = id;
	}
	public int GetItemCount()
    {
        return m_nItemCount;
    }

	public void SetItemCount(int count)
	{
		m_nItemCount = count;
	}
	public byte GetBParam()
	{
		return m_bParam;
	}

	public void SetBParam(byte param)
	{
		m_bParam = param;
	}
	public ITEM_BRIEF_INFO[] GetItem()
	{
		return m_Item;
	}

	/// <summary>
	/// Stores the caller's array rather than a copy, so later edits to it show up in Write.
	/// </summary>
	public void SetItem(ITEM_BRIEF_INFO [] itemList)
	{
		m_Item = itemList;
	}

	/// <summary>
	/// Copies the smallest of nCount, the source length and 30. With a 40-id array and nCount 35,
	/// 30 ids are copied and m_heroCount becomes 30. nCount must not be negative.
	/// </summary>
	public void SetHeroIds(byte[] pHeroIds, int nCount)
	{
		if (nCount>pHeroIds.Length)
		{
			nCount = pHeroIds.Length;
		}
		if (nCount>30)
		{
			nCount = 30;
		}
		System.Array.Copy(pHeroIds, m_heroIds, nCount);
		m_heroCount = (byte)nCount;
	}
	public byte[] GetheroIds()
	{
		return m_heroIds;
	}
};
