/*
 * Sends three bytes in a fixed order: action, shop type and item position. Read and Write mirror
 * each other, and the constant three-byte size matches the factory's maximum. Setters take bytes
 * while getters widen them to uint, so callers comparing against byte values need no cast.
 */
using Network;

public class CGPlayerShopAction : Packet
{
    public CGPlayerShopAction()
	{
        // The action defaults to the normal action type; shop type and item position default to 0.
        m_ShopAction = (byte)PlayerShopActionType.EM_PLAYERSHOP_ACTION_NORMAL;
        m_ShopType = 0;
        m_ItemPos = 0;
	}
	
	public override bool Read(SocketInputStream iStream)
	{
        iStream.ReadUInt8(ref m_ShopAction);
        iStream.ReadUInt8(ref m_ShopType);
        iStream.ReadUInt8(ref m_ItemPos);
		return true;
	}
	
	public override bool Write(SocketOutputStream oStream)
	{
        oStream.WriteUInt8(m_ShopAction);
        oStream.WriteUInt8(m_ShopType);
        oStream.WriteUInt8(m_ItemPos);
		return true;
	}
	
	public override uint Execute()
	{
		return (uint)CGPlayerShopActionHandler.Execute( this );
	}
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_PLAYERSHOP_ACTION; }	

	public override uint GetPacketSize() { return (uint)(sizeof(byte) + sizeof(byte) + sizeof(byte)); }
	
	public uint GetShopAction() { return m_ShopAction; }
	public uint GetShopType() { return m_ShopType; }
	public uint GetItemPos() { return m_ItemPos; }
	
	public void SetShopAction(byte shopAction) { m_ShopAction = shopAction; }
	public void SetShopType(byte shopType) { m_ShopType = shopType; }
	public void SetItemPos(byte itemPos) { m_ItemPos = itemPos; }

	private byte m_ShopAction;
	private byte m_ShopType;
	private byte m_ItemPos;
};

public class CGPlayerShopActionFactory : PacketFactory
{
	public override Packet CreatePacket() 
	{ 
		return new CGPlayerShopAction(); 
	}
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_PLAYERSHOP_ACTION; }
    public override uint GetPacketMaxSize() { return (uint)( sizeof( byte ) * 3 ); }
};
