using System.Text;

// Stands in for the TDR library's text buffer (tsf4g_tdr_csharp.TdrVisualBuf): collects the
// readable text that a record's visualize() writes.
namespace tsf4g_tdr_csharp
{
    public class TdrVisualBuf
    {
        private StringBuilder text = new StringBuilder();

        public TdrVisualBuf()
        {
        }

        public string getVisualBuf()
        {
            return text.ToString();
        }

        public TdrError.ErrorType sprintf(string format, params object[] args)
        {
            text.AppendFormat(format, args);
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
