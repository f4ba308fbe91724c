/// <summary>
/// Stores the summon counts and times in SummonInfo.
/// </summary>
public class GCSummonInfoHandler
{
	public static uint Execute (GCSummonInfo pPacket)
	{
		Singleton<SummonInfo>.Instance.SetSummonInfo (pPacket);
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
