/// <summary>
/// Takes a received CGClanCraft, acts on nothing and returns PACKET_EXE_CONTINUE.
/// </summary>
public class CGClanCraftHandler
{
	public static uint Execute( CGClanCraft pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
