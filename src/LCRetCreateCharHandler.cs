/// <summary>
/// 数据包处理辅助类
/// 创建角色
/// </summary>
public class LCRetCreateCharHandler
{
    /// <summary>
    /// Reads the result of a character-creation request and returns PACKET_EXE_NOTREMOVE whether or
    /// not the packet is null; the null check only guards the call to GetResult.
    /// </summary>
    public static uint Execute(LCRetCreateChar pPacket)
    {
        if (pPacket != null)
        {
            ASKCREATECHAR_RESULT iResult = pPacket.GetResult();

            switch (iResult)
            {
                case ASKCREATECHAR_RESULT.ASKCREATECHAR_SUCCESS:
                    {
                    }
                    break;
                case ASKCREATECHAR_RESULT.ASKCREATECHAR_SERVER_BUSY:
                    {
                    }
                    break;
                case ASKCREATECHAR_RESULT.ASKCREATECHAR_OP_TIMES:
                    {
                    }
                    break;
                case ASKCREATECHAR_RESULT.ASKCREATECHAR_FULL:
                    {
                    }
                    break;
                case ASKCREATECHAR_RESULT.ASKCREATECHAR_OP_ERROR:
                    {
                    }
                    break;
                case ASKCREATECHAR_RESULT.ASKCREATECHAR_INTERNAL_ERROR:
                    {
                    }
                    break;
                case ASKCREATECHAR_RESULT.ASKCREATECHAR_SAME_NAME:
                    {
                    }
                    break;
                case ASKCREATECHAR_RESULT.ASKCREATECHAR_INVALID_NAME:
                    {
                    }
                    break;
            }
        }
        return PACKET_EXE.PACKET_EXE_NOTREMOVE;
    }
}
