/*
 * Holds one record of seven int fields and converts it to and from a TDR byte buffer and to
 * readable text. The byte[] overloads of pack, unpack and load check the caller's array, wrap it
 * in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those overloads clamp
 * cutVer and then move the fields one by one in a fixed order. load differs from unpack only in
 * calling disableEndian on the read buffer first.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{ 

public class DailySignInData:tsf4g_csharp_interface
{
	/// <summary>
	/// Both constants are 1, so any cutVer a caller passes ends up as 1. The same seven fields are
	/// sent whatever version is asked for.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Does no setup and returns TDR_NO_ERROR. The fields keep the zeros C# gives them until they
	/// are set or read in.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

		return errCode;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size larger than the array, is refused before any write
		// buffer is made, and usedSize is left as it was.
		if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = pack(ref destBuf, cutVer);

		if(TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			// buffer and usedSize are replaced only on success. After any error both keep the
			// caller's values.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION means the current version, e.g. 0 → 1 and 7 → 1. With
		// both constants at 1, the check below is never met for any input.
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		 // Fields go out in this fixed order, and unpack and load read them back in the same
		 // order. Changing the order or the set of fields in one method without the others shifts
		 // every later value. The first failing write returns its error at once, and the remaining
		 // fields are not written.
		 errCode = destBuf.writeInt32( this.iYear);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iMonth);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iDay);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iVIP);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iStuffType);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iStuffID);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = destBuf.writeInt32( this.iStuffNum);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		return errCode;
	}


	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// Unlike pack, this sets usedSize even when unpack fails.
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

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

		 // Fields are stored into this object as they are read. If one read fails, the fields
		 // before it already hold new values, while it and the ones after it keep their old
		 // values.
		 errCode = srcBuf.readInt32(ref this.iYear);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iMonth);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iDay);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iVIP);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffType);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffID);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffNum);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		return errCode;
	}
	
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
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// srcBuf is passed by ref, so this call acts on the caller's read buffer and is still in
		// effect after load returns. It runs before the version check, so it is applied even on an
		// early return.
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

		 errCode = srcBuf.readInt32(ref this.iDay);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iVIP);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffType);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffID);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		 errCode = srcBuf.readInt32(ref this.iStuffNum);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		return errCode;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		// The text is copied out even when a field fails to print, so the string then holds only
		// the entries made before the error.
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
		// Each field becomes one entry labelled with its bracketed name and printed as a decimal
		// by "{0:d}", e.g. 2024 prints as "2024". Entries follow the same order as pack.
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iYear]", "{0:d}", this.iYear);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonth]", "{0:d}", this.iMonth);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDay]", "{0:d}", this.iDay);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP]", "{0:d}", this.iVIP);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffType]", "{0:d}", this.iStuffType);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffID]", "{0:d}", this.iStuffID);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}
		errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffNum]", "{0:d}", this.iStuffNum);
		if(errCode != TdrError.ErrorType.TDR_NO_ERROR)
		{	return errCode;}

		return errCode;
	}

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

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns this error and never writes sizeInfo, so the caller's value is left
		// unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	/// <summary>
	/// No range checks are made on these fields. Any int, negative or not, is packed and read back
	/// exactly as set.
	/// </summary>
	public int  iYear;
	public int  iMonth;
	public int  iDay;
	public int  iVIP;
	public int  iStuffType;
	public int  iStuffID;
	public int  iStuffNum;
}
}
