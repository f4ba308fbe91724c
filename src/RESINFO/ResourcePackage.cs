/*
 * Converts one record of scalar values, four fixed-capacity byte strings and twenty bonus triples
 * to and from byte buffers using the tsf4g_tdr_csharp buffer types, and renders it as text. The
 * binary paths pack, unpack and load, and also visualize, walk the fields in the same order: nine
 * header values, then szTitle, szBgPic, szDesc1 and szDesc2, then the bonus Type/ID/Para triples 1
 * through 20. pack writes each string as a 4-byte length prefix followed by its bytes and a
 * terminating zero, and unpack reads that form back and checks it. load instead reads each string
 * as a fixed block of 93 bytes with no prefix, after calling disableEndian on the read buffer.
 * Each byte-array overload checks the arguments, wraps the array in a TdrWriteBuf or TdrReadBuf,
 * and hands off to the buffer-based overload, which stops at the first non-success code.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// Each field is a public member that callers set directly before pack or read after unpack or
/// load; the class holds no other state, and the order of the field declarations matches the order
/// every serializer uses.
/// </summary>
public class ResourcePackage : tsf4g_csharp_interface
{ 
	/// <summary>
	/// Lowest version the serializers accept; pack, unpack and load compare the clamped cutVer
	/// against it.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// Version that a cutVer of 0, or any cutVer above this value, is replaced with. With both
	/// constants at 1, every cutVer becomes 1 after clamping: 0 becomes 1, 7 becomes 1, and 1 stays
	/// 1.
	/// </summary>
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// The nine header fields from here through iPurchaseCount are serialized in this order, eight
	/// as int32 and fChargePrice as a float. Reordering these declarations alone changes nothing,
	/// but reordering the read or write calls changes the byte layout.
	/// </summary>
	public int iResourcePackageID;
	public int iRroupID;
	public int iOrder;
	public float fChargePrice;
	public int iGetDiamond;
	public int iStartTime;
	public int iEndTime;
	public int iResetDay;
	public int iPurchaseCount;
	/// <summary>
	/// The four string fields hold NUL-terminated bytes in arrays of 93, set up by the constructor.
	/// pack accepts at most 92 bytes before the first zero. unpack accepts a length prefix of at
	/// most 93, including the terminator, and load always reads exactly 93 bytes into each.
	/// </summary>
	public byte[] szTitle;
	public byte[] szBgPic;
	public byte[] szDesc1;
	public byte[] szDesc2;
	/// <summary>
	/// The sixty int32 fields from here through iBonusPara20 form twenty Type/ID/Para triples.
	/// Every serializer handles them triple by triple (Type1, ID1, Para1, Type2, and so on), which
	/// adds 60 × 4 = 240 bytes to each record.
	/// </summary>
	public int iBonusType1;
	public int iBonusID1;
	public int iBonusPara1;
	public int iBonusType2;
	public int iBonusID2;
	public int iBonusPara2;
	public int iBonusType3;
	public int iBonusID3;
	public int iBonusPara3;
	public int iBonusType4;
	public int iBonusID4;
	public int iBonusPara4;
	public int iBonusType5;
	public int iBonusID5;
	public int iBonusPara5;
	public int iBonusType6;
	public int iBonusID6;
	public int iBonusPara6;
	public int iBonusType7;
	public int iBonusID7;
	public int iBonusPara7;
	public int iBonusType8;
	public int iBonusID8;
	public int iBonusPara8;
	public int iBonusType9;
	public int iBonusID9;
	public int iBonusPara9;
	public int iBonusType10;
	public int iBonusID10;
	public int iBonusPara10;
	public int iBonusType11;
	public int iBonusID11;
	public int iBonusPara11;
	public int iBonusType12;
	public int iBonusID12;
	public int iBonusPara12;
	public int iBonusType13;
	public int iBonusID13;
	public int iBonusPara13;
	public int iBonusType14;
	public int iBonusID14;
	public int iBonusPara14;
	public int iBonusType15;
	public int iBonusID15;
	public int iBonusPara15;
	public int iBonusType16;
	public int iBonusID16;
	public int iBonusPara16;
	public int iBonusType17;
	public int iBonusID17;
	public int iBonusPara17;
	public int iBonusType18;
	public int iBonusID18;
	public int iBonusPara18;
	public int iBonusType19;
	public int iBonusID19;
	public int iBonusPara19;
	public int iBonusType20;
	public int iBonusID20;
	public int iBonusPara20;
	/// <summary>
	/// Allocates the four 93-byte string arrays, which start all zero. unpack checks prefixes
	/// against GetLength(0) of these arrays and load reads 93 bytes into them, so replacing one
	/// with a shorter or null array changes or breaks those paths.
	/// </summary>
	public ResourcePackage()
	{
		szTitle = new byte[93];
		szBgPic = new byte[93];
		szDesc1 = new byte[93];
		szDesc2 = new byte[93];
	}

	/// <summary>
	/// Returns TDR_NO_ERROR without touching any field; the arrays and zeroed numbers from the
	/// constructor are the only initialization.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Checks the arguments, packs into a TdrWriteBuf of at most size bytes, and on success copies
	/// the buffer's begin pointer back into buffer and its used byte count into usedSize. If
	/// packing fails, usedSize is left as the caller passed it, even though some bytes may already
	/// have been written into the array.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null array, an empty array, or a size larger than the array. A size of 0 on a
		// non-empty array passes this check, and the first write then fails inside the buffer.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		// The write buffer is created over the caller's array limited to size bytes, so running
		// out of room shows up as an error from one of the write calls rather than an exception
		// here.
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// Only on success is the caller's buffer reference replaced with what getBeginPtr
			// returns and usedSize set; the pair tells the caller where the packed bytes are and
			// how many there are.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	/// <summary>
	/// Writes every field in declaration order into destBuf, returning the first non-success code.
	/// Bytes written before a failure stay in destBuf, so on error its contents past the starting
	/// point are incomplete.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Clamps the requested version. A cutVer of 0 means "current", and a cutVer newer than
		// this class knows is brought down to CURRVERSION.
		if ((cutVer == 0) || (cutVer > ResourcePackage.CURRVERSION))
		{
			cutVer = ResourcePackage.CURRVERSION;
		}

		// Refuses a clamped cutVer below BASEVERSION before anything is written, so a refused call
		// leaves destBuf unchanged.
		if (ResourcePackage.BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each header value goes out through its own write call followed by an error check. The
		// check has to come right after each write, because iRet is overwritten by the next call.
		iRet = destBuf.writeInt32(this.iResourcePackageID); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iRroupID); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iOrder); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		// fChargePrice is the only float in the record and goes through writeFloat; unpack and
		// load read it back with readFloat at the same position.
		iRet = destBuf.writeFloat(this.fChargePrice); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iGetDiamond); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iStartTime); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iEndTime); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iResetDay); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iPurchaseCount); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		{
			// Remembers where the 4-byte length prefix starts, then reserves it so the string
			// bytes can follow. The real length is written back into this spot once it is known.
			int iOldUsedSize = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The length stored in the prefix is measured from here, just after the reserved 4
			// bytes, so it covers the string bytes and the terminator but not the prefix itself.
			int iBeforeUsed = destBuf.getUsedSize();
			// cstrlen counts the bytes in front of the first zero. A count of 93 or more leaves no
			// room for a terminator in a 93-byte field, so it is rejected before anything is
			// written after the prefix.
			int iCount = TdrTypeUtil.cstrlen(this.szTitle);
			if (iCount >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			}
			// Writes exactly iCount bytes and not the terminator; the explicit zero byte written
			// next supplies it, which is what unpack checks for.
			iRet = destBuf.writeCString(this.szTitle, iCount); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{	
				return iRet;
			}
			iRet = destBuf.writeUInt8(0); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{	
				return iRet;
			}
			// For a title of "abc", iCount is 3, four bytes are written (three characters and the
			// zero), so iLenSize is 4. The whole field then takes 8 bytes: the 4-byte prefix plus
			// those 4 bytes.
			int iLenSize = destBuf.getUsedSize() - iBeforeUsed;
			// Patches the prefix at iOldUsedSize without moving the write position, so the next
			// field continues right after the terminator.
			iRet = destBuf.writeUInt32((uint)iLenSize, iOldUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		{
			// Same prefix, bytes and terminator sequence as for szTitle, applied to szBgPic. An
			// empty string here still produces a prefix of 1 followed by a single zero byte.
			int iOldUsedSize = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iBeforeUsed = destBuf.getUsedSize();
			int iCount = TdrTypeUtil.cstrlen(this.szBgPic);
			// The 93 limit matches the constructor's array size, and unpack's checks expect the
			// resulting prefix to be between 1 and 93.
			if (iCount >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			}
			iRet = destBuf.writeCString(this.szBgPic, iCount); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{	
				return iRet;
			}
			iRet = destBuf.writeUInt8(0); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{	
				return iRet;
			}
			int iLenSize = destBuf.getUsedSize() - iBeforeUsed;
			iRet = destBuf.writeUInt32((uint)iLenSize, iOldUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		{
			// Same length-prefixed form for szDesc1; the back-patch at iOldUsedSize must stay
			// after the terminator write, or the stored length would leave out the zero byte.
			int iOldUsedSize = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iBeforeUsed = destBuf.getUsedSize();
			int iCount = TdrTypeUtil.cstrlen(this.szDesc1);
			if (iCount >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			}
			iRet = destBuf.writeCString(this.szDesc1, iCount); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{	
				return iRet;
			}
			iRet = destBuf.writeUInt8(0); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{	
				return iRet;
			}
			int iLenSize = destBuf.getUsedSize() - iBeforeUsed;
			iRet = destBuf.writeUInt32((uint)iLenSize, iOldUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		{
			// Same length-prefixed form for szDesc2, the last string before the bonus triples. For
			// four empty strings the string section is 4 × 5 = 20 bytes.
			int iOldUsedSize = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iBeforeUsed = destBuf.getUsedSize();
			int iCount = TdrTypeUtil.cstrlen(this.szDesc2);
			if (iCount >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			}
			iRet = destBuf.writeCString(this.szDesc2, iCount); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{	
				return iRet;
			}
			iRet = destBuf.writeUInt8(0); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{	
				return iRet;
			}
			int iLenSize = destBuf.getUsedSize() - iBeforeUsed;
			iRet = destBuf.writeUInt32((uint)iLenSize, iOldUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		// The bonus triples follow the strings directly with no count or prefix, so unpack and
		// load must read exactly twenty triples in this same order.
		iRet = destBuf.writeInt32(this.iBonusType1); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID1); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara1); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType2); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID2); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara2); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType3); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID3); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara3); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType4); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID4); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara4); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType5); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID5); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara5); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType6); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID6); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara6); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType7); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID7); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara7); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType8); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID8); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara8); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType9); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID9); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara9); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType10); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID10); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara10); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType11); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID11); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara11); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType12); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID12); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara12); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType13); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID13); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara13); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType14); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID14); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara14); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType15); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID15); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara15); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType16); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID16); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara16); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType17); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID17); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara17); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType18); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID18); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara18); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType19); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID19); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara19); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusType20); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusID20); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		iRet = destBuf.writeInt32(this.iBonusPara20); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{	
			return iRet;
		}

		// Reaching here means every write succeeded, so iRet is TDR_NO_ERROR.
		return iRet;
	}
	/// <summary>
	/// Runs the same argument checks as the pack wrapper, wraps the array in a TdrReadBuf limited
	/// to size bytes, and decodes into this object. Unlike pack, it sets usedSize whether or not
	/// decoding succeeded, so on failure it shows how far reading got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		// The read buffer covers only the first size bytes, so a record cut off before its end
		// fails with a read error from the buffer or the string checks, not an index exception.
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Reads fields in exactly the order pack writes them and stores them straight into this
	/// object. A failure part way through leaves earlier fields updated and later ones holding
	/// their previous values.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Uses the same version clamp as pack, so a reader and writer that both pass 0 agree on
		// CURRVERSION.
		if ((cutVer == 0) || (cutVer > ResourcePackage.CURRVERSION))
		{
			cutVer = ResourcePackage.CURRVERSION;
		}

		if (ResourcePackage.BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Every header read goes straight into its field through ref, with the same
		// check-after-each-call pattern as pack.
		iRet = srcBuf.readInt32(ref this.iResourcePackageID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iRroupID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iOrder);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readFloat(ref this.fChargePrice);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iGetDiamond);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iStartTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iEndTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iResetDay);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iPurchaseCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		{
			// Reads the 4-byte length prefix that pack back-patched; it counts the string bytes
			// plus the terminator.
			uint iLenSize = (uint)0;
			iRet = srcBuf.readUInt32(ref iLenSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The remaining-bytes check comes before the capacity check. A prefix of 200 with only
			// 100 bytes left returns TDR_ERR_SHORT_BUF_FOR_READ, while a prefix of 200 with 300
			// bytes left returns TDR_ERR_STR_LEN_TOO_BIG.
			if (iLenSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// Keeps the read within the 93-byte array. A prefix of 93 is allowed here, which is
			// one byte more than pack ever writes for this field, since pack caps the contents at
			// 92 bytes plus the terminator.
			if (iLenSize > this.szTitle.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// A prefix of 0 is refused because pack always writes at least the terminator; the
			// check also keeps the iLenSize - 1 index below from going negative.
			if (1 > iLenSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			// Copies iLenSize bytes into the front of szTitle. The rules below look only at those
			// bytes up to the first zero, so bytes further along in the array do not affect the
			// result.
			iRet = srcBuf.readCString(ref this.szTitle, (int)iLenSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The last byte covered by the prefix must be the terminator. A prefix of 3 over the
			// bytes 'a','b','c' fails here.
			if (this.szTitle[iLenSize - 1] != '\0')
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Checks that the first zero is the last byte covered by the prefix. With prefix 4 and
			// bytes 'a','b','c',0, cstrlen gives 3 and 3 + 1 = 4 passes; with 'a',0,'c',0 it gives
			// 1, and 2 ≠ 4 returns TDR_ERR_STR_LEN_CONFLICT.
			int iActualLen = TdrTypeUtil.cstrlen(this.szTitle) + 1;
			if (iLenSize != (uint)iActualLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}

		{
			// Same prefix reading and checks as for szTitle, applied to szBgPic; its prefix starts
			// right after the byte that ended szTitle.
			uint iLenSize = (uint)0;
			iRet = srcBuf.readUInt32(ref iLenSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (iLenSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// The limit is the array's own length, 93 as allocated by the constructor, not a
			// constant, so it follows whatever array szBgPic holds.
			if (iLenSize > this.szBgPic.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iLenSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref this.szBgPic, (int)iLenSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (this.szBgPic[iLenSize - 1] != '\0')
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iActualLen = TdrTypeUtil.cstrlen(this.szBgPic) + 1;
			if (iLenSize != (uint)iActualLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}

		{
			// Same prefix reading and checks for szDesc1; any failure stops the read here, leaving
			// szDesc2 and all bonus fields as they were.
			uint iLenSize = (uint)0;
			iRet = srcBuf.readUInt32(ref iLenSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (iLenSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (iLenSize > this.szDesc1.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iLenSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref this.szDesc1, (int)iLenSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (this.szDesc1[iLenSize - 1] != '\0')
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iActualLen = TdrTypeUtil.cstrlen(this.szDesc1) + 1;
			if (iLenSize != (uint)iActualLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}

		{
			// Same prefix reading and checks for szDesc2, the last length-prefixed string before
			// the fixed-size bonus section.
			uint iLenSize = (uint)0;
			iRet = srcBuf.readUInt32(ref iLenSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (iLenSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (iLenSize > this.szDesc2.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iLenSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref this.szDesc2, (int)iLenSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// As with the other strings, a zero must be the final byte covered by the prefix, and
			// no earlier byte may be zero, or the prefix and contents conflict.
			if (this.szDesc2[iLenSize - 1] != '\0')
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iActualLen = TdrTypeUtil.cstrlen(this.szDesc2) + 1;
			if (iLenSize != (uint)iActualLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}

		// The twenty bonus triples are read back in the order pack wrote them, each as a plain
		// int32 with no further validation.
		iRet = srcBuf.readInt32(ref this.iBonusType1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType11);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID11);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara11);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType12);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID12);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara12);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType13);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID13);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara13);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType14);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID14);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara14);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType15);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID15);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara15);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType16);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID16);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara16);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType17);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID17);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara17);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType18);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID18);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara18);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType19);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID19);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara19);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType20);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID20);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara20);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Reaching here means every field was read; extra bytes after the last triple are not
		// read, and usedSize in the wrapper reports only the bytes consumed.
		return iRet;
	}
	/// <summary>
	/// Same argument checks and usedSize behaviour as the unpack wrapper, but decodes the
	/// fixed-width layout that load expects rather than the length-prefixed one that pack produces.
	/// </summary>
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
	/// Reads a record whose strings take a fixed 93 bytes each instead of a prefix and variable
	/// bytes, so the string section is always 4 × 93 = 372 bytes. Bytes produced by pack are not in
	/// this layout.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian is called on the caller's buffer before any read, so every field in this
		// method is read with that setting, and the setting is still on srcBuf after return.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Uses the same version clamp and BASEVERSION check as pack and unpack; a refused call
		// returns before disableEndian has any effect on a read.
		if ((cutVer == 0) || (cutVer > ResourcePackage.CURRVERSION))
		{
			cutVer = ResourcePackage.CURRVERSION;
		}

		if (ResourcePackage.BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Header fields are read with the same calls and order as in unpack; only the string
		// section differs between the two methods.
		iRet = srcBuf.readInt32(ref this.iResourcePackageID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iRroupID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iOrder);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readFloat(ref this.fChargePrice);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iGetDiamond);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iStartTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iEndTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iResetDay);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iPurchaseCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		{
			// Reads a fixed 93-byte block straight into szTitle. Unlike unpack, there is no
			// prefix, no terminator check and no cstrlen comparison, so the array holds whatever
			// 93 bytes were stored.
			int iCount = 93;
			iRet = srcBuf.readCString(ref this.szTitle, iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{	
				return iRet;
			}
		}

		{
			// Fixed 93-byte read for szBgPic, starting immediately after the 93 bytes of szTitle.
			int iCount = 93;
			iRet = srcBuf.readCString(ref this.szBgPic, iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{	
				return iRet;
			}
		}

		{
			// Fixed 93-byte read for szDesc1; the four blocks together give the 372-byte string
			// section.
			int iCount = 93;
			iRet = srcBuf.readCString(ref this.szDesc1, iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{	
				return iRet;
			}
		}

		{
			// Fixed 93-byte read for szDesc2, after which the bonus triples start at a fixed
			// offset from the start of the record.
			int iCount = 93;
			iRet = srcBuf.readCString(ref this.szDesc2, iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{	
				return iRet;
			}
		}

		// The bonus triples in this layout are read with the same calls and order as in unpack.
		iRet = srcBuf.readInt32(ref this.iBonusType1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType11);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID11);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara11);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType12);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID12);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara12);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType13);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID13);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara13);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType14);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID14);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara14);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType15);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID15);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara15);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType16);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID16);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara16);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType17);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID17);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara17);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType18);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID18);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara18);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType19);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID19);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara19);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusType20);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusID20);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iBonusPara20);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Reaching here means the whole fixed-width record was read; the bytes consumed are
		// reported through usedSize in the wrapper.
		return iRet;
	}
	/// <summary>
	/// Renders into a fresh TdrVisualBuf and copies its text into buffer whether or not rendering
	/// succeeded, so on failure buffer holds the text produced up to that point.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;

	}
	/// <summary>
	/// Appends one line per field to destBuf in the serializers' field order, using indent and
	/// separator as given, and stops at the first failing print call.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Integer fields use the "{0:d}" format, which prints a plain decimal number, possibly
		// with a minus sign.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResourcePackageID]", "{0:d}", this.iResourcePackageID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRroupID]", "{0:d}", this.iRroupID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOrder]", "{0:d}", this.iOrder);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The float uses "{0:g}", the general format, so values like 6 or 0.5 print without
		// trailing zeros.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fChargePrice]", "{0:g}", this.fChargePrice);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGetDiamond]", "{0:d}", this.iGetDiamond);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", this.iStartTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndTime]", "{0:d}", this.iEndTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResetDay]", "{0:d}", this.iResetDay);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurchaseCount]", "{0:d}", this.iPurchaseCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The strings go through printString with the raw byte arrays rather than a format string,
		// so how the bytes become text is decided by printString.
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", this.szTitle);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBgPic]", this.szBgPic);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc1]", this.szDesc1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc2]", this.szDesc2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Bonus triples are printed in the same Type/ID/Para order as they are serialized, which
		// makes the output easy to line up with a packed record.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType1]", "{0:d}", this.iBonusType1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID1]", "{0:d}", this.iBonusID1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara1]", "{0:d}", this.iBonusPara1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType2]", "{0:d}", this.iBonusType2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID2]", "{0:d}", this.iBonusID2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara2]", "{0:d}", this.iBonusPara2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType3]", "{0:d}", this.iBonusType3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID3]", "{0:d}", this.iBonusID3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara3]", "{0:d}", this.iBonusPara3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType4]", "{0:d}", this.iBonusType4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID4]", "{0:d}", this.iBonusID4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara4]", "{0:d}", this.iBonusPara4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType5]", "{0:d}", this.iBonusType5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID5]", "{0:d}", this.iBonusID5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara5]", "{0:d}", this.iBonusPara5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType6]", "{0:d}", this.iBonusType6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID6]", "{0:d}", this.iBonusID6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara6]", "{0:d}", this.iBonusPara6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType7]", "{0:d}", this.iBonusType7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID7]", "{0:d}", this.iBonusID7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara7]", "{0:d}", this.iBonusPara7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType8]", "{0:d}", this.iBonusType8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID8]", "{0:d}", this.iBonusID8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara8]", "{0:d}", this.iBonusPara8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType9]", "{0:d}", this.iBonusType9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID9]", "{0:d}", this.iBonusID9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara9]", "{0:d}", this.iBonusPara9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType10]", "{0:d}", this.iBonusType10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID10]", "{0:d}", this.iBonusID10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara10]", "{0:d}", this.iBonusPara10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType11]", "{0:d}", this.iBonusType11);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID11]", "{0:d}", this.iBonusID11);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara11]", "{0:d}", this.iBonusPara11);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType12]", "{0:d}", this.iBonusType12);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID12]", "{0:d}", this.iBonusID12);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara12]", "{0:d}", this.iBonusPara12);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType13]", "{0:d}", this.iBonusType13);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID13]", "{0:d}", this.iBonusID13);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara13]", "{0:d}", this.iBonusPara13);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType14]", "{0:d}", this.iBonusType14);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID14]", "{0:d}", this.iBonusID14);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara14]", "{0:d}", this.iBonusPara14);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType15]", "{0:d}", this.iBonusType15);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID15]", "{0:d}", this.iBonusID15);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara15]", "{0:d}", this.iBonusPara15);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType16]", "{0:d}", this.iBonusType16);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID16]", "{0:d}", this.iBonusID16);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara16]", "{0:d}", this.iBonusPara16);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType17]", "{0:d}", this.iBonusType17);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID17]", "{0:d}", this.iBonusID17);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara17]", "{0:d}", this.iBonusPara17);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType18]", "{0:d}", this.iBonusType18);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID18]", "{0:d}", this.iBonusID18);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara18]", "{0:d}", this.iBonusPara18);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType19]", "{0:d}", this.iBonusType19);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID19]", "{0:d}", this.iBonusID19);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara19]", "{0:d}", this.iBonusPara19);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType20]", "{0:d}", this.iBonusType20);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID20]", "{0:d}", this.iBonusID20);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara20]", "{0:d}", this.iBonusPara20);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Reaching here means every field was appended to destBuf.
		return iRet;
	}

	/// <summary>
	/// Checks for an empty array or a size beyond the array, wraps the array in a TdrReadBuf and
	/// asks the buffer-based overload for the size; whatever that returns is passed through.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet; 

	}
	/// <summary>
	/// Reads nothing and leaves sizeInfo unchanged, returning TDR_ERR_HAVE_NOT_SET_SIZEINFO every
	/// time. Callers cannot learn a record's length this way; the used sizes reported by pack,
	/// unpack and load are the available sources.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
