/*
 * Maps one record of five 32-bit integers to and from a TDR byte buffer, and prints it as text.
 * Each operation has two layers. The outer overload takes a raw byte array, checks it and wraps it
 * in a TdrReadBuf or TdrWriteBuf. The inner overload does the field-by-field work in declaration
 * order and stops at the first error code. pack and unpack form a pair over the same 20-byte
 * layout. load reads that same layout after turning off the buffer's endian handling. getSizeInfo
 * does not read anything.
 */
using tsf4g_tdr_csharp;
using driver;

namespace RESINFO
{
public class EvolutionData: tsf4g_csharp_interface
{
	/// <summary>
	/// The pack, unpack and load paths clamp cutVer against these two values; with both at 1, every
	/// request resolves to version 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public int iHeroID;
	public int iEvoLv;
	public int iDebrisID;
	public int iSumDebris;
	public int iGoldCost;


	public  TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;

	}


	/// <summary>
	/// The buffer must be non-null and non-empty, and size must not exceed its length. On success,
	/// buffer and usedSize are replaced from the write buffer. On failure, both are left as they
	/// were.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or one above CURRVERSION becomes CURRVERSION, so 0 and 7 both become 1.
		// Since both constants are 1, the BASEVERSION test below cannot fail unless the constants
		// change.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		

		
		// Writes five Int32 values in field order, 4 bytes each and 20 bytes in all. unpack and
		// load read the fields in this same order, so a reorder here must be matched in both.
		iRet = destBuf.writeInt32(iHeroID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iEvoLv);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iDebrisID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iSumDebris);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iGoldCost);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}


	/// <summary>
	/// usedSize is set even when unpack fails, so it shows how far reading got before the error.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}


	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		

		
		// Fields are assigned as they are read. If a later read fails, earlier fields already hold
		// new values and later ones keep their old values.
		iRet = srcBuf.readInt32(ref iHeroID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iEvoLv);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iDebrisID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iSumDebris);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iGoldCost);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}


	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}
	/// <summary>
	/// Matches unpack except that it first calls disableEndian on the caller's read buffer. That
	/// setting stays on the buffer after this method returns.
	/// </summary>
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
	{
		//closeEndian
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		

		
		iRet = srcBuf.readInt32(ref iHeroID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iEvoLv);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iDebrisID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iSumDebris);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iGoldCost);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}


	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}
	/// <summary>
	/// Emits one decimal line per field in field order, using indent and separator. The string
	/// overload above returns whatever text was built, even when an error stops it partway.
	/// </summary>
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iHeroID]", "{0:d}", iHeroID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iEvoLv]", "{0:d}", iEvoLv);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iDebrisID]", "{0:d}", iDebrisID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iSumDebris]", "{0:d}", iSumDebris);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iGoldCost]", "{0:d}", iGoldCost);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}

	//return  TdrError
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
		return iRet;
	}


	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo. The
	/// byte-array overload therefore gives this result whenever its buffer check passes.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
	{


		
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}


}
