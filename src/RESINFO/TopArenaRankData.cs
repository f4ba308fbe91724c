/*
 * Holds one ranking reward record, made of a type, a rank range and five groups of three Int32
 * values, and moves it to and from TDR buffers. The byte-array overloads of pack, unpack and load
 * check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the buffer overloads.
 * Those overloads write or read all eighteen fields in one fixed order and stop at the first
 * error. load differs from unpack only in calling disableEndian on the read buffer before reading.
 * visualize prints each field as a labelled line, and getSizeInfo always answers that no size info
 * is set.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// Implements tsf4g_csharp_interface, so callers can serialize, load or print it through that
/// interface as well as through this class directly.
/// </summary>
public class TopArenaRankData : tsf4g_csharp_interface 
{ 
	/// <summary>
	/// Builds a record with every field left at zero; construct adds nothing to this.
	/// </summary>
	public TopArenaRankData()
	{
	}

	/// <summary>
	/// The declaration order here is the order pack, unpack, load and visualize all use, so a field
	/// moved or added in one of them must be matched in the others or round trips will misread
	/// every later value.
	/// </summary>
	public Int32 iType;
	public Int32 iRankStart;
	public Int32 iRankEnd;
	/// <summary>
	/// The five reward groups share one layout: Prod, then ID, then Num, numbered 1 to 5 and
	/// handled in that order everywhere.
	/// </summary>
	public Int32 iRes1Prod;
	public Int32 iRes1ID;
	public Int32 iRes1Num;
	public Int32 iRes2Prod;
	public Int32 iRes2ID;
	public Int32 iRes2Num;
	public Int32 iRes3Prod;
	public Int32 iRes3ID;
	public Int32 iRes3Num;
	public Int32 iRes4Prod;
	public Int32 iRes4ID;
	public Int32 iRes4Num;
	public Int32 iRes5Prod;
	public Int32 iRes5ID;
	public Int32 iRes5Num;
	/// <summary>
	/// With both constants at 1, the clamp in each pack, unpack and load turns every cutVer into 1.
	/// For example, 0 becomes 1, 5 becomes 1 and 1 stays 1.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	/// <summary>
	/// Returns TDR_NO_ERROR without touching any field.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, since size is the limit the
	/// write buffer may fill. On success, buffer is reassigned from getBeginPtr and usedSize
	/// receives the bytes written. On any error, both are left as the caller passed them.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		// Version clamping and the field writes all happen in the buffer overload below.
		ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
		  buffer = destBuf.getBeginPtr();
		  usedSize = destBuf.getUsedSize();
		}

		return ret;
	}
	/// <summary>
	/// Writes into a caller-owned buffer, so several records can be packed one after another into
	/// the same TdrWriteBuf.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, 
		UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		// A cutVer of 0 or one above CURRVERSION means the current version, so it is replaced
		// before the lower-bound check.
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Each write is checked before the next. A failing write returns its error at once, and no
		// later field is written.
		ret = destBuf.writeInt32(iType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRankStart);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRankEnd);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes1Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes1ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes1Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes2Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes2ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes2Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes3Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes3ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes3Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes4Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes4ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes4Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes5Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes5ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iRes5Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	}
	/// <summary>
	/// Same argument checks as pack. Unlike pack, usedSize is set whatever the result, so after an
	/// error it tells how far reading got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;
	}
	/// <summary>
	/// Reads the fields in the same order pack writes them, straight into this object. On an error,
	/// fields read before the failure already hold new values, while the rest keep their old ones.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, 
			UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		// Same clamp as in pack, so a cutVer of 0 reads the current layout.
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32(ref this.iType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRankStart);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRankEnd);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes1Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes1ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes1Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes2Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes2ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes2Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes3Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes3ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes3Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes4Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes4ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes4Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes5Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes5ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes5Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	}
	/// <summary>
	/// Same argument checks and usedSize handling as the byte-array unpack, but the reading goes
	/// through load.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, 
		UInt32 cutVer)
	{
		// Called first so that it holds for every read below. This call is the only step that sets
		// load apart from unpack.
		srcBuf.disableEndian();

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		// Same version clamp as pack and unpack.
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Same field order and stop-on-first-error rule as unpack.
		ret = srcBuf.readInt32(ref this.iType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRankStart);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRankEnd);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes1Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes1ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes1Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes2Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes2ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes2Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes3Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes3ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes3Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes4Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes4ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes4Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes5Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes5ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iRes5Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	}
	/// <summary>
	/// Uses a fresh TdrVisualBuf for each call. buffer is assigned whatever ret is, so after an
	/// error it holds the text printed up to the failing field.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();
		return ret;
	}

	/// <summary>
	/// Appends to a caller-supplied TdrVisualBuf, so a containing record can print this one inside
	/// its own output at a deeper indent.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Each field is printed with its bracketed name as the label and the decimal format {0:d}.
		// For example, iRankStart = 10 is printed under the label "[iRankStart]" with the value
		// 10.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]","{0:d}", iType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRankStart]","{0:d}", iRankStart);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRankEnd]","{0:d}", iRankEnd);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1Prod]","{0:d}", iRes1Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1ID]","{0:d}", iRes1ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1Num]","{0:d}", iRes1Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2Prod]","{0:d}", iRes2Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2ID]","{0:d}", iRes2ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2Num]","{0:d}", iRes2Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3Prod]","{0:d}", iRes3Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3ID]","{0:d}", iRes3ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3Num]","{0:d}", iRes3Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes4Prod]","{0:d}", iRes4Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes4ID]","{0:d}", iRes4ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes4Num]","{0:d}", iRes4Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes5Prod]","{0:d}", iRes5Prod);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes5ID]","{0:d}", iRes5ID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes5Num]","{0:d}", iRes5Num);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	}
	/// <summary>
	/// Checks for an empty array or a size beyond its length. It then wraps the array and defers to
	/// the TdrReadBuf overload.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

		return ret;
	}
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time and leaves sizeInfo unchanged. The
	/// byte-array overload therefore also returns this error whenever its buffer passes the check.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
