// Stands in for the TDR library's size constants (tsf4g_tdr_csharp.TdrSize).
namespace tsf4g_tdr_csharp
{
    public class TdrSize
    {
        public const int sizeof_uint32_t = 4;
    }
}
