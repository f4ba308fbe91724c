/// <summary>
/// Creates CGAskTopRank packets for CMSG_ASK_TOP_RANK with a 6-byte maximum: two bytes plus a uint.
/// </summary>
public class CGAskTopRankFactory : PacketFactory
{ 
	public override Packet CreatePacket()
	{
		return new CGAskTopRank();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_TOP_RANK;
	}
	public override uint GetPacketMaxSize()
	{
		 return 6;
	}
}
