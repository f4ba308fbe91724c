/*
 * Defines two records, BloodDynamicData and BloodMissionData. Each holds public integer fields,
 * and BloodMissionData also holds a fixed-capacity byte string; each converts itself to and from
 * byte buffers through the tsf4g_tdr_csharp reader and writer classes. Every operation has a
 * byte-array overload that checks the array and size, wraps it in a TdrReadBuf or TdrWriteBuf, and
 * passes it to a buffer overload. That overload clamps cutVer, handles the fields one by one in
 * declaration order and returns the first error it meets. pack and unpack share one layout; load
 * calls disableEndian on the reader first, and for BloodMissionData it reads the string as a fixed
 * block, not in the length-prefixed form pack writes.
 */
namespace RESINFO 
{
	
/// <summary>
/// Eleven 32-bit integers form the whole serialized form, so pack and unpack each move exactly 44
/// bytes when they succeed.
/// </summary>
public class BloodDynamicData :tsf4g_csharp_interface
{
	/// <summary>
	/// Every method handles these fields in this declaration order, so adding or reordering one
	/// means changing pack, unpack, load and visualize together.
	/// </summary>
	public int    iLevel;
	public int    iSrHP;
	public int    iSrATK;
	public int    iSrPOW;
	public int    iSrARMOR;
	public int    iSrRESIS;
	public int    iLrHP;
	public int    iLrATK;
	public int    iLrPOW;
	public int    iLrARMOR;
	public int    iLrRESIS;
	/// <summary>
	/// Both versions are 1, so clamping turns any cutVer into 1 and no field is skipped for being
	/// version-specific.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Sets nothing and returns success, so the fields keep their C# defaults or whatever the
	/// caller last assigned.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	/// <summary>
	/// Serializes into the caller's array, using only the first size bytes as the writable range.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		// A null or empty array, or a size past the array's end, is rejected before any writer is
		// built.
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack( ref destBuf, cutVer );
		if( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			// buffer and usedSize are updated only on success; after a failed write they keep the
			// values the caller passed in.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize(); 
		}
		return iRet;
	}
	/// <summary>
	/// Writes each field with writeInt32 and stops at the first failure, so a short buffer may
	/// leave earlier fields written and later ones not.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or one above CURRVERSION becomes CURRVERSION; for example 0 and 7 both
		// become 1.
		if( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		// This rejects only a cutVer below BASEVERSION that is left after clamping.
		if( BASEVERSION > cutVer )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = destBuf.writeInt32(iLevel);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iSrHP);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iSrATK);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iSrPOW);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iSrARMOR);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iSrRESIS);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iLrHP);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iLrATK);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iLrPOW);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iLrARMOR);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iLrRESIS);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		return iRet;
	}
	/// <summary>
	/// usedSize is set even when unpacking fails, so it then shows how far the reader got before
	/// the error.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	/// <summary>
	/// Fields are filled through ref as they are read, so if a later read fails, the fields before
	/// it keep their new values and the rest keep their old ones.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iLevel);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iSrHP);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iSrATK);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iSrPOW);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iSrARMOR);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iSrRESIS);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iLrHP);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iLrATK);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iLrPOW);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iLrARMOR);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iLrRESIS);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		return iRet;
	}
	/// <summary>
	/// Same checks and flow as the unpack wrapper, but it goes to the load path.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
	{
		// disableEndian is called before any read, and it is the only difference between this
		// method and unpack for this type.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iLevel);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iSrHP);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iSrATK);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iSrPOW);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iSrARMOR);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iSrRESIS);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iLrHP);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iLrATK);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iLrPOW);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iLrARMOR);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iLrRESIS);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		return iRet;
	}
	/// <summary>
	/// Builds a fresh TdrVisualBuf and returns its text even when a field fails to print, so on
	/// error the string holds only the fields before the failure.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	/// <summary>
	/// Prints each field with its bracketed name and the "{0:d}" decimal format, in declaration
	/// order, and stops at the first error.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLevel]","{0:d}",iLevel);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSrHP]","{0:d}",iSrHP);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSrATK]","{0:d}",iSrATK);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSrPOW]","{0:d}",iSrPOW);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSrARMOR]","{0:d}",iSrARMOR);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSrRESIS]","{0:d}",iSrRESIS);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLrHP]","{0:d}",iLrHP);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLrATK]","{0:d}",iLrATK);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLrPOW]","{0:d}",iLrPOW);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLrARMOR]","{0:d}",iLrARMOR);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLrRESIS]","{0:d}",iLrRESIS);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		return iRet;
	}
	/// <summary>
	/// Wraps the bytes in a reader only to call the overload below, which ignores them.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
	{
		if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo )
	{
		// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo unchanged.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
	
/// <summary>
/// Nine 32-bit integers followed by one length-prefixed byte string make up the pack/unpack form.
/// </summary>
public class BloodMissionData :tsf4g_csharp_interface
{
	/// <summary>
	/// These nine integers are written and read in this order, ahead of the string.
	/// </summary>
	public int    iKey;
	public int    iDifficulty;
	public int    iLevel;
	public int    iBossWave;
	public int    iRewardMoney;
	public int    iRewardBloodCoin;
	public int    iDropID;
	public int    iPower;
	public int    iBossRevise;
	/// <summary>
	/// The string buffer has room for 93 bytes, the terminator included. Pack's length limit,
	/// unpack's bounds check and load's fixed read size all rely on this 93.
	/// </summary>
	public byte[] szMonsterRevise;
	public BloodMissionData()
	{
		// The string buffer is allocated in the constructor, so every instance has its 93-byte
		// array before pack or visualize reads it.
		szMonsterRevise= new byte[93];
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	/// <summary>
	/// Behaves like the BloodDynamicData wrapper: the array and size are checked first, and the
	/// outputs change only on success.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack( ref destBuf, cutVer );
		if( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize(); 
		}
		return iRet;
	}
	/// <summary>
	/// Writes the integers first, then a 4-byte length and the string with one zero byte appended.
	/// The length is filled in after the string is written.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = destBuf.writeInt32(iKey);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iDifficulty);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iLevel);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iBossWave);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iRewardMoney);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iRewardBloodCoin);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iDropID);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iPower);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeInt32(iBossRevise);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		// Saves the current offset so the length word can be written back at this spot once the
		// string's size is known.
		int usedSize_1_before = destBuf.getUsedSize();
		// Holds 4 bytes open for the length, which is not known until the string and its
		// terminator have been written.
		iRet = destBuf.reserve( 4 );
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		int usedSize_1_base = destBuf.getUsedSize(); 
		// Counts the bytes in szMonsterRevise before its first zero byte.
		int current_count_1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMonsterRevise);
		// At most 92 content bytes are allowed, so the content plus the added terminator fits the
		// 93-byte capacity that unpack checks against.
		if (current_count_1 >= 93)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		// Writes only the counted content bytes; the terminator is written as a separate zero byte
		// next.
		iRet = destBuf.writeCString(szMonsterRevise, current_count_1);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = destBuf.writeUInt8( 0 );
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		// Length is measured from after the reserved word, so it counts the content and terminator
		// but not the length word itself.
		int used_1 = destBuf.getUsedSize() - usedSize_1_base;
		// Back-fills the reserved slot. For the content "abc", cstrlen gives 3, four bytes are
		// written and 4 is stored, for a 44-byte record (36 + 4 + 4).
		iRet = destBuf.writeUInt32(  (uint)used_1, usedSize_1_before );
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	/// <summary>
	/// Reads the integers, then the length word, and checks the string bytes against that length
	/// before and after reading them.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iKey);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iDifficulty);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iLevel);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iBossWave);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iRewardMoney);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iRewardBloodCoin);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iDropID);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iPower);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iBossRevise);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		// The length word counts the string bytes and their terminator, the same way pack wrote
		// it.
		uint used_1 = 0;
		iRet = srcBuf.readUInt32(ref used_1);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		// Rejects a length longer than the bytes left, before any string bytes are read.
		if (used_1 > (uint)srcBuf.getLeftSize())
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// Rejects a length above the 93-byte array capacity.
		if ((int)used_1 > szMonsterRevise.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		// A length of 0 is rejected, since even an empty string takes one terminator byte.
		if (1 > used_1)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		// Copies exactly used_1 bytes into szMonsterRevise.
		iRet = srcBuf.readCString(ref szMonsterRevise, (int)used_1);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		// The last byte read must be the terminator; otherwise the length and content disagree.
		if (szMonsterRevise[used_1-1] != 0)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Checks that the first zero byte is the last one. For a length of 4, "abc" followed by a
		// zero passes (3 + 1 = 4), but "a", zero, "c", zero gives 1 + 1 = 2 and fails.
		int current_count_1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMonsterRevise) + 1;
		if (used_1 != current_count_1)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		return iRet;
	}
	/// <summary>
	/// Same wrapper flow as unpack, going to the load path, with usedSize set even on failure.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	/// <summary>
	/// Calls disableEndian, then reads the nine integers as unpack does. The string is read
	/// differently: a fixed block with no length word and no terminator checks.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
	{
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iKey);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iDifficulty);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iLevel);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iBossWave);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iRewardMoney);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iRewardBloodCoin);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iDropID);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iPower);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = srcBuf.readInt32(ref iBossRevise);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		// The load form always takes exactly 93 string bytes, so one load record is 36 + 93 = 129
		// bytes whatever the content.
		int current_count_1 = 93;
		iRet = srcBuf.readCString(ref szMonsterRevise, current_count_1);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		return iRet;
	}
	/// <summary>
	/// Returns the text built so far, even on error, like the BloodDynamicData version.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	/// <summary>
	/// Prints the nine integers in decimal and then the string through printString, in declaration
	/// order, and stops at the first error.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iKey]","{0:d}",iKey);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iDifficulty]","{0:d}",iDifficulty);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLevel]","{0:d}",iLevel);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBossWave]","{0:d}",iBossWave);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRewardMoney]","{0:d}",iRewardMoney);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRewardBloodCoin]","{0:d}",iRewardBloodCoin);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iDropID]","{0:d}",iDropID);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iPower]","{0:d}",iPower);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBossRevise]","{0:d}",iBossRevise);
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString( ref destBuf, indent, separator, "[szMonsterRevise]", szMonsterRevise );
		if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			return iRet;
		return iRet;
	}
	/// <summary>
	/// Like the BloodDynamicData version, it wraps the bytes in a reader only to reach the overload
	/// below.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
	{
		if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );
		return iRet;
	}
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and never sets sizeInfo.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo )
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
} //namespace RESINFO
