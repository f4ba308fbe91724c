/*
 * Holds one server-status record of five 32-bit integers and two 93-byte zero-terminated byte
 * strings, and converts it to and from byte buffers through the tsf4g_tdr_csharp buffer classes.
 * Each array-taking entry point (pack, unpack, load, getSizeInfo) checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the overload taking that buffer object. pack and
 * unpack share one layout in which each string is preceded by a 4-byte size. load reads a
 * different layout in which each string is a fixed 93-byte block. visualize renders the fields as
 * labelled text, and every step returns a TdrError code, stopping at the first failure.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class ServerStatusListData : tsf4g_csharp_interface
	{
		public int iID;
		/// <summary>
		/// The constructor allocates both string arrays at 93 bytes. pack accepts at most 92
		/// content bytes so the terminator still fits, and unpack rejects a size prefix larger than
		/// the array.
		/// </summary>
		public byte[] szServerName;
		public byte[] szServerIp;
		public int iServerPort;
		public int iServerStatus;
		public int iOpenTime;
		public int iPaymentID;

		/// <summary>
		/// Allocates the two 93-byte arrays that unpack and load copy string bytes into; the
		/// integer fields keep their default of zero.
		/// </summary>
		public ServerStatusListData ()
		{
			szServerName = new byte[93];
			szServerIp = new byte[93];
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so pack, unpack and load normalise every cutVer
		/// to 1 and never take the CUTVER_TOO_SMALL return.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)1;

		public static readonly uint CURRVERSION = (uint)1;

		/// <summary>
		/// Performs no initialisation and always returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
		/// written back only when packing succeeds, so on failure the caller's usedSize is left
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, selects the current version.
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeInt32(iID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Records where a 4-byte size slot starts and reserves it, because the string's byte
			// count is known only after writing; the slot is patched once the string is written.
			int iSzServerNameSizeInfoPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			int iSzServerNameBeginPos = destBuf.getUsedSize();
			
			// Content of 93 bytes or more is rejected so that content plus terminator fits in 93.
			// For example, "abc" has cstrlen 3: writeCString writes 3 bytes, the explicit 0 makes
			// 4, and 4 goes into the reserved slot.
			int iServerNameReferNum = TdrTypeUtil.cstrlen(szServerName);
			if (iServerNameReferNum >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			ret = destBuf.writeCString(szServerName, iServerNameReferNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8((byte)0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Measured from the first byte after the reserved slot, so the stored size counts the
			// content and the terminator but not the slot itself.
			int iSzServerNameActualSize = destBuf.getUsedSize() - iSzServerNameBeginPos;
			ret = destBuf.writeUInt32((uint)iSzServerNameActualSize, iSzServerNameSizeInfoPos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The server IP goes through the same reserve, write, terminate and patch sequence as
			// the name.
			int iSzServerIpSizeInfoPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			int iSzServerIpBeginPos = destBuf.getUsedSize();
			
			int iServerIpReferNum = TdrTypeUtil.cstrlen(szServerIp);
			if (iServerIpReferNum >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			ret = destBuf.writeCString(szServerIp, iServerIpReferNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8((byte)0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int iSzServerIpActualSize = destBuf.getUsedSize() - iSzServerIpBeginPos;
			ret = destBuf.writeUInt32((uint)iSzServerIpActualSize, iSzServerIpSizeInfoPos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The last four integers follow both strings in declaration order; unpack reads them
			// back in the same order.
			ret = destBuf.writeInt32(iServerPort);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iServerStatus);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iOpenTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iPaymentID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Unlike pack, this sets usedSize even when unpacking fails, reporting how far the read
		/// got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Reads the layout that pack writes: ID, then each string as a 4-byte size followed by
		/// that many bytes including the terminator, then four integers.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			uint iSzServerNameActualSize = 0;
			ret = srcBuf.readUInt32(ref iSzServerNameActualSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Three checks guard the size before copying. It must fit in what remains of the
			// buffer, must not exceed the 93-byte array, and must be at least 1 so the last-byte
			// index below stays in range.
			if (iSzServerNameActualSize > (uint)srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)iSzServerNameActualSize > szServerName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

            if (1 > iSzServerNameActualSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			ret = srcBuf.readCString(ref szServerName, (int)iSzServerNameActualSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The last byte read must be 0, and cstrlen of the array plus one must also equal the
			// size; for pack's output of "abc", both sides are 4.
			if (szServerName[iSzServerNameActualSize - 1] != 0)
			{
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int iSzServerNameStrlenRet = TdrTypeUtil.cstrlen(szServerName) + 1;
			if (iSzServerNameActualSize != iSzServerNameStrlenRet)
			{
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			uint iSzServerIpActualSize = 0;
			ret = srcBuf.readUInt32(ref iSzServerIpActualSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// These are the same three bounds checks as for the name, applied to the IP size.
			if (iSzServerIpActualSize > (uint)srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)iSzServerIpActualSize > szServerIp.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

            if (1 > iSzServerIpActualSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			ret = srcBuf.readCString(ref szServerIp, (int)iSzServerIpActualSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (szServerIp[iSzServerIpActualSize - 1] != 0)
			{
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int iSzServerIpStrlenRet = TdrTypeUtil.cstrlen(szServerIp) + 1;
			if (iSzServerIpActualSize != iSzServerIpStrlenRet)
			{
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readInt32(ref iServerPort);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iServerStatus);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iOpenTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iPaymentID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Uses the same array checks and usedSize reporting as unpack, but hands off to the
		/// fixed-width load reader.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Calls disableEndian on the read buffer first, then reads a layout with no size prefixes:
		/// ID, 93 bytes per string, then four integers. This is not the byte format that pack
		/// produces.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Each string takes a fixed 93 bytes whatever its content, matching the array size. No
			// terminator or length check is done on this path.
			int iSzServerNameByteCount = 93;
			ret = srcBuf.readCString(ref szServerName, iSzServerNameByteCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int iSzServerIpByteCount = 93;
			ret = srcBuf.readCString(ref szServerIp, iSzServerIpByteCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iServerPort);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iServerStatus);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iOpenTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iPaymentID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf and returns its text through buffer even if a field failed,
		/// so the string may be partial.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();

			return ret;
		}

		/// <summary>
		/// Appends each field under its bracketed name in declaration order, formatting integers
		/// with {0:d} and strings through printString. It stops at the first non-success code.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator){
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szServerName]", szServerName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szServerIp]", szServerIp);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iServerPort]", "{0:d}", iServerPort);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iServerStatus]", "{0:d}", iServerStatus);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOpenTime]", "{0:d}", iOpenTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPaymentID]", "{0:d}", iPaymentID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Checks the array like the other entry points; the result is whatever the buffer overload
		/// returns.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){
			if ((null == buffer) || ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and leaves sizeInfo
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo){
        	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
