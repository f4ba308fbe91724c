/// <summary>
/// Creates CGSendWorldMsg packets. The maximum size is the type byte and length byte plus the
/// longest text SetMsg keeps, GameDefine.MAX_WORLD_MSG_CONTEX.
/// </summary>
public class CGSendWorldMsgFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new CGSendWorldMsg ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_SEND_WORLD_MSG;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(SIZE_UINT8 * 2 + GameDefine.MAX_WORLD_MSG_CONTEX);
	}
};
