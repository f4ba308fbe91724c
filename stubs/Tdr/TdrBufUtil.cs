using System.Text;

// Stands in for the TDR library's visualize helpers (tsf4g_tdr_csharp.TdrBufUtil): each prints
// one "[name]: value" entry, indented by 4 spaces per level (no indent when negative), ended by
// the separator.
namespace tsf4g_tdr_csharp
{
    public class TdrBufUtil
    {
        private static TdrError.ErrorType printIndent(ref TdrVisualBuf buf, int indent)
        {
            return buf.sprintf("{0}", new string(' ', indent > 0 ? indent * 4 : 0));
        }

        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, string format, params object[] args)
        {
            printIndent(ref buf, indent);
            buf.sprintf("{0}: ", name);
            buf.sprintf(format, args);
            return buf.sprintf("{0}", separator);
        }

        /// <summary>The heading of the arrIdx-th element of a nested record array.</summary>
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, int arrIdx, bool withSep)
        {
            printIndent(ref buf, indent);
            buf.sprintf("{0}[{1:d}]", name, arrIdx);
            return withSep ? buf.sprintf("{0}", separator) : TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>The heading of a number array; the caller prints the elements.</summary>
        public static TdrError.ErrorType printArray(ref TdrVisualBuf buf, int indent, char separator, string name, long count)
        {
            printIndent(ref buf, indent);
            return buf.sprintf("{0}[{1:d}]:", name, count);
        }

        /// <summary>A C-string: the UTF-8 text before its first zero byte.</summary>
        public static TdrError.ErrorType printString(ref TdrVisualBuf buf, int indent, char separator, string name, byte[] str)
        {
            printIndent(ref buf, indent);
            buf.sprintf("{0}: ", name);
            buf.sprintf("{0}", Encoding.UTF8.GetString(str, 0, TdrTypeUtil.cstrlen(str)));
            return buf.sprintf("{0}", separator);
        }
    }
}
