/// <summary>
/// Creates CGEnterScene packets. The maximum size 1 + 2 + 1 counts the enter type, the scene id and
/// the localization byte.
/// </summary>
public class CGEnterSceneFactory : PacketFactory
{
	public CGEnterSceneFactory ()
	{
	}

	public override Packet CreatePacket ()
	{
		return new CGEnterScene ();
	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_ENTER_SCENE;
	}

	public override uint GetPacketMaxSize ()
	{
		return (1 + 2 + 1);
	}
};
