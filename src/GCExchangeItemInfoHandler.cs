/// <summary>
/// Stores the exchange uses in the activity's profile.
/// </summary>
public class GCExchangeItemInfoHandler
{
	public static uint Execute (GCExchangeItemInfo pPacket)
	{
		ActivityProfile activity = CDataPool.GetMe ().Activity_GetActivity (pPacket.GetType ());
		if (activity != null)
		{
			activity.SetExchangeData (pPacket);
		}
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
