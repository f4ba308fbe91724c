public class GCEnterSceneFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCEnterScene ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_ENTER_SCENE;
	}

	public override uint GetPacketMaxSize ()
	{
		return SIZE_UINT8 + SIZE_INT16;
	}
};
