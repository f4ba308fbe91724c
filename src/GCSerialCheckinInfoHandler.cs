/// <summary>
/// Stores the serial check-in state (days checked in, rewards taken, days that may be made up) in
/// the player's task profile.
/// </summary>
public class GCSerialCheckinInfoHandler
{
	public static uint Execute (GCSerialCheckinInfo pPacket)
	{
		TaskProfile tp = Singleton<PlayerProfile>.Instance.getTaskProfile ();
		tp.SetSerialCheckinCount (pPacket.GetCount ());
		tp.SetSerialCheckinReward (pPacket.GetReward ());
		tp.m_SerialCanCheckinCount = pPacket.GetCanRewardCount ();
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
