/// <summary>
/// Result handed to a request's callback. Callers test success under several names; they are all
/// the one value NetManager passes for a reply.
/// </summary>
public enum CSMsgResult
{
    NoError = 0,
    Success = NoError,
    Msg_Success = NoError,
    Succeed = NoError,
    ECluster_SUCCESS = NoError,
    MSG_OK = NoError,
    NetworkError,
    MsgTimeOut,
}
