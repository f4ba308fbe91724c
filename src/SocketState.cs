/// <summary>State of a CSocket.</summary>
public enum SocketState
{
    StateInit,
    StateConnected,
    StateShutDown,
    StateSocketError,
}
