/// <summary>
/// Makes an empty CLCheckVersion for the version-check ID, whose size is always one uint32.
/// </summary>
public class CLCheckVersionFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new CLCheckVersion ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_CG.PACKET_CG_CHECKVERSION;
	}

	public override uint GetPacketMaxSize ()
	{
		return SIZE_UINT32;
	}
};
