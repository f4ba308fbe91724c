/// <summary>
/// Updates the friend list (whole list, friend added, friend removed).
/// </summary>
public class GCRelationHandler
{
	public static uint Execute (GCRelation pPacket)
	{
		Singleton<FriendManager>.Instance.UpdateData (pPacket);
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
