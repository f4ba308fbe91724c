/*
 * Holds twelve int fields (year, month, a count and three type/ID/number groups) and moves them to
 * and from byte buffers through the TDR library, with a text dump as well. Each byte-array
 * overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the
 * matching buffer overload. That overload clamps the version and then writes or reads each field
 * as a 32-bit integer in one fixed order. pack, unpack, load and visualize all stop at the first
 * field that fails and return its TdrError code.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{ 
public class DailyIntegralData:tsf4g_csharp_interface
{
	/// <summary>
	/// Both versions are 1, so the clamp in pack, unpack and load turns any cutVer into 1 and the
	/// TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Returns success without changing any field, so the fields keep their current values (zero on
	/// a new instance).
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

		return errCode;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before building a write
	/// buffer over the first size bytes.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = pack(ref destBuf, cutVer);

		// buffer and usedSize change only when packing succeeds; after a failed write the caller's
		// array reference and usedSize are left as they were.
		if(TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}

	/// <summary>
	/// cutVer selects which version's layout to write; with only version 1 defined, every field is
	/// always written.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
		// 0 means the current version, and a value above it is lowered to it, so 0 and 5 both
		// become 1.
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		 // This order, year through iStuffNum3, is the byte layout; unpack and load read the
		 // fields in the same order, so a field moved here must be moved in both of them too.
		 errCode = destBuf.writeInt32( this.iYear);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iMonth);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iSignCount);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iStuffType1);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iStuffID1);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iStuffNum1);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iStuffType2);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iStuffID2);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iStuffNum2);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iStuffType3);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iStuffID3);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iStuffNum3);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		return errCode;
	}


	/// <summary>
	/// Uses the same buffer checks as pack, but sets usedSize whether unpacking succeeds or fails.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// Set even on failure, so the caller can see how many bytes were read before the error.
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	/// <summary>
	/// Reads straight into this object's fields, so on an error the fields read before it already
	/// hold new values and the rest keep their old ones.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		 // Must match the write order in pack field for field, or each value lands in the wrong
		 // member.
		 errCode = srcBuf.readInt32(ref this.iYear);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iMonth);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iSignCount);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffType1);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffID1);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffNum1);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffType2);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffID2);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffNum2);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffType3);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffID3);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffNum3);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		return errCode;
	}
	
	/// <summary>
	/// Same checks and usedSize handling as the byte-array unpack, but reads through load.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}
	
	/// <summary>
	/// Reads the same twelve fields in the same order as unpack.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// This call on srcBuf, made before the version check and before any read, is the only step
		// that sets load apart from unpack.
		srcBuf.disableEndian();
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		 errCode = srcBuf.readInt32(ref this.iYear);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iMonth);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iSignCount);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffType1);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffID1);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffNum1);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffType2);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffID2);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffNum2);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffType3);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffID3);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffNum3);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		return errCode;
	}

	/// <summary>
	/// Starts from an empty TdrVisualBuf, and buffer receives its text even when a field fails, so
	/// a partial dump is still returned.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	
	/// <summary>
	/// Appends one entry per field in the pack order, passing indent and separator through to each.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
		// Each entry has the field name in brackets and the value formatted with {0:d} as a
		// decimal integer, so a negative value such as -3 prints as -3.
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iYear]", "{0:d}", this.iYear);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonth]", "{0:d}", this.iMonth);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSignCount]", "{0:d}", this.iSignCount);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffType1]", "{0:d}", this.iStuffType1);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffID1]", "{0:d}", this.iStuffID1);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffNum1]", "{0:d}", this.iStuffNum1);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffType2]", "{0:d}", this.iStuffType2);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffID2]", "{0:d}", this.iStuffID2);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffNum2]", "{0:d}", this.iStuffNum2);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffType3]", "{0:d}", this.iStuffType3);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffID3]", "{0:d}", this.iStuffID3);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffNum3]", "{0:d}", this.iStuffNum3);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		return errCode;
	}

	/// <summary>
	/// Checks that the array is not empty and that size fits in it, then delegates to the
	/// TdrReadBuf overload.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if(0==buffer.GetLength(0) || size> buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType errCode =  getSizeInfo(srcBuf, ref sizeInfo);

		return errCode;
	}

	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo, so callers
	/// always get an error from this method.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	/// <summary>
	/// Public fields that unpack and load fill through ref reads; their declaration order matches
	/// the packed order but does not set it.
	/// </summary>
	public int  iYear;
	public int  iMonth;
	public int  iSignCount;
	public int  iStuffType1;
	public int  iStuffID1;
	public int  iStuffNum1;
	public int  iStuffType2;
	public int  iStuffID2;
	public int  iStuffNum2;
	public int  iStuffType3;
	public int  iStuffID3;
	public int  iStuffNum3;
}
}
