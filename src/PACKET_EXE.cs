/// <summary>
/// Results of a handler's Execute, as uint; the handlers that return 2u mean CONTINUE.
/// </summary>
internal static class PACKET_EXE
{
	public const uint PACKET_EXE_ERROR = 0;
	public const uint PACKET_EXE_BREAK = 1;
	public const uint PACKET_EXE_CONTINUE = 2;
	public const uint PACKET_EXE_NOTREMOVE = 3;
	public const uint PACKET_EXE_NOTREMOVE_ERROR = 4;
}
