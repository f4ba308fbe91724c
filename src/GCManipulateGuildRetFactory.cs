/// <summary>
/// Builds empty GCManipulateGuildRet packets for ID 70; the four-byte cap equals that packet's
/// fixed size.
/// </summary>
internal class GCManipulateGuildRetFactory : PacketFactory
{
	public GCManipulateGuildRetFactory()
	{
	}

	public override Packet CreatePacket()
	{
		return new GCManipulateGuildRet();
	}

	public override ushort GetPacketID()
	{
		return 70;
	}

	public override uint GetPacketMaxSize()
	{
		return 4u;
	}
}
