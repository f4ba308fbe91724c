/// <summary>
/// Creates CGAskMyBagList packets for CMSG_ASK_MY_BAG_LIST and reports 517 bytes as their maximum
/// size.
/// </summary>
public class CGAskMyBagListFactory : PacketFactory
{ 
	public override Packet CreatePacket()
	{
		return new CGAskMyBagList();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_MY_BAG_LIST;
	}
	public override uint GetPacketMaxSize()
	{
		 return 517;
	}
}
