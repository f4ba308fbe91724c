/// <summary>
/// Makes GCEnterScene packets. The maximum size is GCEnterScene's size formula with the carnival
/// tasks and heroes at their caps of 256 and 128.
/// </summary>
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
		return (uint)(SIZE_UINT8 + SIZE_INT16 + SIZE_UINT32 * 3 + SIZE_INT32 + GCEnterScene.GetPlayerDataSize () + SIZE_INT16 + FIESTA_TASK_DATA.GetSize () * GCEnterScene.MAX_FIESTA_TASKS + SIZE_INT16 + _HEROES_DB_LOAD.GetSize () * GCEnterScene.MAX_OWN_HEROES);
	}
};
