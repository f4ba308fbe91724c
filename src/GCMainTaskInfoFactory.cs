/// <summary>
/// Builds empty GCMainTaskInfo packets for ID 42, capping their size at MAIN_TASK_DATA.GetSize().
/// </summary>
public class GCMainTaskInfoFactory : PacketFactory
{
	public GCMainTaskInfoFactory()
	{
	}

	public override Packet CreatePacket()
	{
		return new GCMainTaskInfo();
	}

	public override ushort GetPacketID()
	{
		return 42;
	}

	public override uint GetPacketMaxSize()
	{
		return MAIN_TASK_DATA.GetSize();
	}
}
