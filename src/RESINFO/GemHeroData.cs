/*
 * Holds a record of seven int fields, iHeroID followed by iGemType1 to iGemType6, and converts it
 * to and from binary and into readable text. The byte[] overloads check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. pack, unpack and load walk the
 * fields in the same fixed order, which defines the layout; load differs from unpack only in
 * calling disableEndian on the buffer first. All methods report failure through TdrError codes and
 * stop at the first failing field.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public class GemHeroData: tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so a cutVer of 0, 1 or anything higher is treated as 1 by pack,
		/// unpack and load.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iHeroID;
		public int iGemType1;
		public int iGemType2;
		public int iGemType3;
		public int iGemType4;
		public int iGemType5;
		public int iGemType6;
		
		/// <summary>
		/// Succeeds without resetting any of the seven fields.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		
		/// <summary>
		/// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER on a null or empty array or a size beyond
		/// its length; buffer and usedSize are updated from destBuf only on success.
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
		
			// Zero selects the current version, and a version newer than CURRVERSION is lowered to
			// it.
			if (0 == cutVer || GemHeroData.CURRVERSION < cutVer)
			{
				cutVer = GemHeroData.CURRVERSION;
			}
		
			if (GemHeroData.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			
			
			// Written in declaration order, iHeroID first and then the gem fields 1 to 6; unpack
			// and load must read in exactly this order.
			iRet = destBuf.writeInt32(this.iHeroID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iGemType1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iGemType2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iGemType3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iGemType4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iGemType5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iGemType6);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		
		
		/// <summary>
		/// Same checks as pack; usedSize is copied from the read buffer even when unpack returns an
		/// error.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size) > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
		
			return iRet;
		}
		
		
		
		
		/// <summary>
		/// Stops at the first failed read; fields read before it already hold new values, so a
		/// failed call can leave the object partly updated.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || GemHeroData.CURRVERSION < cutVer)
			{
				cutVer = GemHeroData.CURRVERSION;
			}
		
			if (GemHeroData.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			
		
			
			iRet = srcBuf.readInt32(ref this.iHeroID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iGemType1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iGemType2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iGemType3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iGemType4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iGemType5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iGemType6);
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
			// usedSize is set from the read buffer regardless of the result.
			usedSize = srcBuf.getUsedSize();
		
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Applied to the caller's buffer before anything else and not undone here.
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || GemHeroData.CURRVERSION < cutVer)
			{
				cutVer = GemHeroData.CURRVERSION;
			}
		
			if (GemHeroData.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			
		
			
			// Same field order as pack and unpack.
			iRet = srcBuf.readInt32(ref this.iHeroID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iGemType1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iGemType2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iGemType3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iGemType4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iGemType5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iGemType6);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		
		/// <summary>
		/// A new TdrVisualBuf collects the text; its contents are copied to buffer even on failure,
		/// giving whatever was printed before the failing field.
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
			
			// Each int is printed under its bracketed field name with the "{0:d}" decimal format,
			// iHeroID first.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroID]", "{0:d}", this.iHeroID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemType1]", "{0:d}", this.iGemType1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemType2]", "{0:d}", this.iGemType2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemType3]", "{0:d}", this.iGemType3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemType4]", "{0:d}", this.iGemType4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemType5]", "{0:d}", this.iGemType5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemType6]", "{0:d}", this.iGemType6);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		
		/// <summary>
		/// Wraps the array and delegates to the overload below, which always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so the result is either the validation error or that code
		/// and sizeInfo is left as passed.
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
		/// Ignores srcBuf and sizeInfo and reports TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
