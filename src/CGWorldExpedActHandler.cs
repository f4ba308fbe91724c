/// <summary>
/// Takes a received CGWorldExpedAct, acts on nothing and returns PACKET_EXE_CONTINUE.
/// </summary>
public class CGWorldExpedActHandler
{
	public static uint Execute( CGWorldExpedAct pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
