using tsf4g_tdr_csharp;

/// <summary>
/// The header at the start of every table file (StreamingAssets/&lt;table&gt;.bytes), read in the
/// resource form (little-endian): four int32 values, magic, version, row size and row count. The
/// rows follow it straight away, each in the form its table's load reads.
/// </summary>
public class TResHeadAll
{
    /// <summary>"TRES" read as a little-endian int32.</summary>
    public const int MAGIC = 0x53455254;

    public class TResHead
    {
        public int iMagic;
        public int iVersion;
        public int iUnit;
        public int iCount;
    }

    public TResHead mHead = new TResHead();

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = srcBuf.readInt32(ref mHead.iMagic);
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            ret = srcBuf.readInt32(ref mHead.iVersion);
        }
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            ret = srcBuf.readInt32(ref mHead.iUnit);
        }
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            ret = srcBuf.readInt32(ref mHead.iCount);
        }
        return ret;
    }
}
