/*
 * Serializes a player-manipulation command as an int32 type, an int32 count and an int32 item id.
 * When the type is the change-name command, a 40-byte name follows, and a single guide-step byte
 * always closes the packet. Read, Write and GetPacketSize branch on m_type in the same way, so the
 * type has to be set before the packet is written or sized. The factory builds empty instances and
 * reports the largest possible size, which assumes the name is present.
 */
using System;
using Network;

public class CGManipulatePlayer : Packet
{
	private int m_type;
	private int m_nCount;
	private int m_nItemId;
	/// <summary>
	/// Holds 41 bytes, but only the first 40 go on the wire; setName copies the whole source array,
	/// so a source longer than 41 bytes makes CopyTo throw.
	/// </summary>
	public byte[] m_Name = new byte[41];
	public byte m_guideStep;
	
	public CGManipulatePlayer()
	{
		m_type = -1;
		m_nCount = 0;
	}
	
	public override bool Read( SocketInputStream iStream )
	{
        iStream.ReadInt32(ref m_type);
        iStream.ReadInt32(ref m_nCount);
        iStream.ReadInt32(ref m_nItemId);
		// Write and GetPacketSize test the same condition. If these three checks disagree, the
		// size reported no longer matches the bytes actually read or written.
		if (m_type == (int)GAME_GMCMD.GAMEGMCMD_CHANGE_NAME)
		{
			iStream.Read(m_Name, 40u);
		}

        iStream.ReadUInt8(ref m_guideStep);

		return true;
	}
	
	public override bool Write( SocketOutputStream oStream )
	{
        oStream.WriteInt32(m_type);
        oStream.WriteInt32(m_nCount);
        oStream.WriteInt32(m_nItemId);
		if (m_type == (int)GAME_GMCMD.GAMEGMCMD_CHANGE_NAME)
		{
			oStream.Write(m_Name, 40u);
		}

        oStream.WriteUInt8(m_guideStep);

		return true;
	}
	
	public override uint Execute()
	{
		return (uint)CGManipulatePlayerHandler.Execute( this );
	}
	
	public override ushort GetPacketID() 
	{
        return (ushort)PacketDefine.CMSG_MANIPULATE_PLAYER; 
	}
	
	public override uint GetPacketSize() 
	{
        // Example: for a change-name command the size is 4 + 8 + 40 + 1 = 53 bytes; for any other
        // type it is 13.
        uint size = sizeof(int);
        size += sizeof(int) + sizeof(int);
		if (m_type == (int)GAME_GMCMD.GAMEGMCMD_CHANGE_NAME)
		{
			size += 40;
		}

        size += sizeof(byte);

		return size;
	}
	
	// 操作类型
	public int GetType() { return m_type; }
	public void SetType(int type) { m_type = type; }
	
	// 申请道具数量
	public int GetCount() { return m_nCount; }
	public void SetCount(int count) { m_nCount = count; }

    public int GetItemId() { return m_nItemId; }
    public void SetItemId(int id) { m_nItemId = id; }

	// 玩家名字
	public byte[] GetName() { return m_Name; }
	public void setName(byte[] Name) { Name.CopyTo(m_Name, 0); }

	public byte GetGuideStep() { return m_guideStep; }
	public void setGuideStep(byte step) { m_guideStep = step; }
};

public class CGManipulatePlayerFactory : PacketFactory
{
	public override Packet CreatePacket( ) 
	{ 
		return new CGManipulatePlayer( ); 
	}
	
	public override ushort GetPacketID() 
	{ 
		return (ushort)PacketDefine.CMSG_MANIPULATE_PLAYER; 
	}		
	
	public override uint GetPacketMaxSize()
	{ 
        // 12 + 40 + 1 = 53, the same as the change-name case in GetPacketSize.
        return sizeof(int) * 3 + 40 + sizeof(byte); 
    }
};
