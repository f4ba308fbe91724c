/// <summary>Callback of a request: the result and the reply packet (already handled).</summary>
public delegate void CSMsgDelegate(CSMsgResult result, Packet msg);
