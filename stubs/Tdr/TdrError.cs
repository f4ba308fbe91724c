// Stands in for the TDR library's error codes (tsf4g_tdr_csharp.TdrError): the values the table
// records and the read/write buffers return.
namespace tsf4g_tdr_csharp
{
    public class TdrError
    {
        public enum ErrorType
        {
            TDR_NO_ERROR = 0,
            TDR_ERR_SHORT_BUF_FOR_WRITE = -1,
            TDR_ERR_SHORT_BUF_FOR_READ = -2,
            TDR_ERR_STR_LEN_TOO_SMALL = -3,
            TDR_ERR_STR_LEN_TOO_BIG = -4,
            TDR_ERR_STR_LEN_CONFLICT = -5,
            TDR_ERR_CUTVER_TOO_SMALL = -6,
            TDR_ERR_INVALID_BUFFER_PARAMETER = -7,
            TDR_ERR_HAVE_NOT_SET_SIZEINFO = -8,
        }
    }
}
