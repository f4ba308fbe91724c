/// <summary>
/// Creates CGWorldlogOperate packets. The maximum allows the three header bytes and MAX_INDEX_NUM
/// four-byte indexes.
/// </summary>
public class CGWorldlogOperateFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new CGWorldlogOperate ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_WORLDLOG_OPERATE;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(SIZE_UINT8 * 3 + SIZE_INT32 * CGWorldlogOperate.MAX_INDEX_NUM);
	}
};
