/*
 * Holds a record of six int fields and converts it to and from binary through the tsf4g_tdr_csharp
 * buffers, and into readable text. Each byte[] overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload that does the work. pack, unpack
 * and load all visit the fields in the same fixed order, iID and then iPara1 to iPara5, so that
 * order is the binary layout and must stay the same in all three. load reads like unpack but first
 * calls disableEndian on the buffer. Every step returns a TdrError code and stops at the first
 * failure instead of throwing.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public class GameConfig: tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so after clamping every cutVer passed to pack,
		/// unpack or load becomes 1: a cutVer of 0 becomes 1, and so does a cutVer of 5.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iID;
		public int iPara1;
		public int iPara2;
		public int iPara3;
		public int iPara4;
		public int iPara5;
		
		/// <summary>
		/// Returns success without touching any field, so the ints keep whatever values they
		/// already had.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		
		/// <summary>
		/// Rejects a null or empty array and a size larger than the array. buffer and usedSize are
		/// assigned from destBuf only when packing succeeds; on an error code, usedSize keeps the
		/// caller's value.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size) > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
		
			return iRet;
		}
		
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			// A cutVer of zero selects the current version, and a version newer than this type
			// knows is lowered to it, so callers may pass 0.
			if (0 == cutVer || GameConfig.CURRVERSION < cutVer)
			{
				cutVer = GameConfig.CURRVERSION;
			}
		
			if (GameConfig.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			
			
			// Fields are written in declaration order; changing this order changes the binary
			// layout and must be mirrored in unpack and load.
			iRet = destBuf.writeInt32(this.iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iPara1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iPara2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iPara3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iPara4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iPara5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		
		
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size) > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
			// usedSize is taken from the read buffer whether or not unpacking succeeded, so it is
			// also set after an error.
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
		
			return iRet;
		}
		
		
		
		
		/// <summary>
		/// Reads the fields in the order pack writes them; fields read before a failing read
		/// already hold new values, so an error can leave the object half updated.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || GameConfig.CURRVERSION < cutVer)
			{
				cutVer = GameConfig.CURRVERSION;
			}
		
			if (GameConfig.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			
		
			
			iRet = srcBuf.readInt32(ref this.iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iPara1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iPara2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iPara3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iPara4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iPara5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size) > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
		
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called on the caller's buffer before the version check and not undone here, which
			// matters if the caller goes on reading from the same buffer.
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || GameConfig.CURRVERSION < cutVer)
			{
				cutVer = GameConfig.CURRVERSION;
			}
		
			if (GameConfig.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			
		
			
			iRet = srcBuf.readInt32(ref this.iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iPara1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iPara2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iPara3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iPara4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iPara5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		
		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when a field
		/// fails, so on error the string holds the output printed so far.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Each field is printed under its bracketed name with the "{0:d}" decimal format, in
			// the same order as the binary layout.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPara1]", "{0:d}", this.iPara1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPara2]", "{0:d}", this.iPara2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPara3]", "{0:d}", this.iPara3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPara4]", "{0:d}", this.iPara4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPara5]", "{0:d}", this.iPara5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		
		/// <summary>
		/// Wraps the array and delegates to the overload below, which returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, so this method only ever returns an error
		/// code and sizeInfo is left as passed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || (size) > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
			
		}
		
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
