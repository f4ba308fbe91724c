/// <summary>
/// Creates CGTopArenaAction packets. The maximum is the single ask-type byte the packet always
/// carries.
/// </summary>
public class CGTopArenaActionFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new CGTopArenaAction ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_TOP_ARENA_ACTION;
	}

	public override uint GetPacketMaxSize ()
	{
		return SIZE_UINT8;
	}
};
