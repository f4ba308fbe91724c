/// <summary>
/// Creates CGAskWorldmapBoss packets for CMSG_ASK_WORLDMAP_WORLDMAPBOSS with a maximum size of 0,
/// matching their empty body.
/// </summary>
public class CGAskWorldmapBossFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
        return new CGAskWorldmapBoss();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_WORLDMAP_WORLDMAPBOSS;
	}
	public override uint GetPacketMaxSize()
	{
		 return 0;
	}
};
