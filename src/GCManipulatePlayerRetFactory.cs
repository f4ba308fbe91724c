/// <summary>
/// Makes GCManipulatePlayerRet packets. The maximum is a 4, 1 and 1 byte head plus MAX_REWARD_NUM
/// reward items.
/// </summary>
public class GCManipulatePlayerRetFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCManipulatePlayerRet ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MANIPULATE_PLAYER_RET;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(4 + 1 + 1 + REWARD_ITEM.GetSize () * GCManipulatePlayerRet.MAX_REWARD_NUM);
	}
};
