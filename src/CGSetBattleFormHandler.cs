/// <summary>
/// Takes a received CGSetBattleForm, acts on nothing and returns PACKET_EXE_CONTINUE.
/// </summary>
public class CGSetBattleFormHandler
{
	public static uint Execute( CGSetBattleForm pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
