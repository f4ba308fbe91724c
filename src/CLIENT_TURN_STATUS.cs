/// <summary>Status a login server pushes: normal, or in the queue.</summary>
public enum CLIENT_TURN_STATUS
{
	CTS_NORMAL,
	CTS_TURN,
}
