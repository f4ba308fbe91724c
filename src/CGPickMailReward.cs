/*
 * Carries one int32 mail-pool index, read and written as the packet's whole body. Size and maximum
 * size are both four bytes, and Execute passes the packet to its handler.
 */
using Network;

public class CGPickMailReward : Packet
{	
	// 邮件池索引
	private int m_PoolIndex;

	public CGPickMailReward()
	{
        // Starts at -1 rather than 0, so a packet whose index was never set differs on the wire
        // from one pointing at index 0.
        m_PoolIndex = -1;
	}
		
	public override bool Read( SocketInputStream iStream )
	{		
        iStream.ReadInt32(ref m_PoolIndex);
	
		return true;
	}
	
	public override bool Write( SocketOutputStream oStream )
	{	
        oStream.WriteInt32(m_PoolIndex);
	
		return true;
	}
	
	public override uint Execute()
	{
		return (uint)CGPickMailRewardHandler.Execute( this );
	}
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_PICK_MAIL_REWARD; }
	public override uint GetPacketSize() { return sizeof(int); }
		
	public void SetPoolIndex(int poolIndex) { m_PoolIndex = poolIndex; }
	public int GetPoolIndex() { return m_PoolIndex; }
};

public class CGPickMailRewardFactory : PacketFactory
{
	public override Packet CreatePacket( ) { return new CGPickMailReward(); }
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_PICK_MAIL_REWARD; }
    public override uint GetPacketMaxSize() { return sizeof(int); }
};
