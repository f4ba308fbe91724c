/// <summary>
/// Shows a guild invite, or the answer the invited player gave.
/// </summary>
public class GCInviteHandler
{
	public static uint Execute (GCInvite pPacket)
	{
		Singleton<FriendManager>.Instance.ReceiveInviteGuildMsg (pPacket);
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
