// Stands in for the TDR library's type helpers (tsf4g_tdr_csharp.TdrTypeUtil).
namespace tsf4g_tdr_csharp
{
    public class TdrTypeUtil
    {
        /// <summary>The count of bytes before the first zero byte (the whole array when there is none).</summary>
        public static int cstrlen(byte[] str)
        {
            int i = 0;
            while (i < str.Length && str[i] != 0)
            {
                i++;
            }
            return i;
        }
    }
}
