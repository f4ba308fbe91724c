/// <summary>
/// A reply to a request: the request's callback reads it.
/// </summary>
public class GCRetEnterBattleHandler
{
	public static uint Execute (GCRetEnterBattle pPacket)
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
