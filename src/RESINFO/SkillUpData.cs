/*
 * Holds one record made of four leading integers, a 93-byte text field, and six parameter groups,
 * each a 93-byte text field followed by an int, two floats and an int. It converts that record
 * between fields and binary buffers in three ways: pack writes a length-prefixed form, unpack
 * reads that same form back with strict string checks, and load reads a fixed-width form where
 * every text field takes all 93 bytes. Each byte[] overload checks the buffer, wraps it in a TDR
 * read or write buffer and hands off to the buffer overload. The field order is the same in every
 * method, so a field added or moved in one method must be added or moved in all of them. visualize
 * renders the fields as labelled text, and construct resets the numeric fields to defaults.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	// AUTO-GENERATED CLASS BEGIN

	public class SkillUpData : tsf4g_csharp_interface
	{
    	/// <summary>
    	/// Lowest version that pack, unpack and load accept. Together with CURRVERSION it bounds
    	/// the cutVer argument those methods take.
    	/// </summary>
    	public static readonly uint BASEVERSION = 1;
    	/// <summary>
    	/// Highest version known to this type. A cutVer of 0 or above this value is clamped down to
    	/// it before any field is read or written.
    	/// </summary>
    	public static readonly uint CURRVERSION = 1;

    	/// <summary>
    	/// The four integers from here to iSkillTarget open every encoded record, in this order,
    	/// before any text field.
    	/// </summary>
    	public int  iIndex;
    	public int  iCountDown;
    	public int  iCountDownGrow;
    	public int  iSkillTarget;
    	/// <summary>
    	/// Holds a nul-terminated byte string in a fixed 93-byte array. pack accepts at most 92
    	/// bytes before the first zero, so the terminator always fits. unpack requires the incoming
    	/// length to fit in the array's length, and load always reads exactly 93 bytes into it.
    	/// </summary>
    	public byte[] szSkillType = new byte[93];
    	/// <summary>
    	/// The szParamN text fields and their Type, Data, Up and Show companions repeat six times
    	/// with identical handling. On the wire, each text field comes directly before its four
    	/// companions, except szParam1, which follows szSkillType immediately.
    	/// </summary>
    	public byte[] szParam1 = new byte[93];
    	public int  iParam1Type;
    	public float  fParam1Data;
    	public float  fParam1Up;
    	public int  iParam1Show;
    	public byte[] szParam2 = new byte[93];
    	public int  iParam2Type;
    	public float  fParam2Data;
    	public float  fParam2Up;
    	public int  iParam2Show;
    	public byte[] szParam3 = new byte[93];
    	public int  iParam3Type;
    	public float  fParam3Data;
    	public float  fParam3Up;
    	public int  iParam3Show;
    	public byte[] szParam4 = new byte[93];
    	public int  iParam4Type;
    	public float  fParam4Data;
    	public float  fParam4Up;
    	public int  iParam4Show;
    	public byte[] szParam5 = new byte[93];
    	public int  iParam5Type;
    	public float  fParam5Data;
    	public float  fParam5Up;
    	public int  iParam5Show;
    	public byte[] szParam6 = new byte[93];
    	public int  iParam6Type;
    	public float  fParam6Data;
    	public float  fParam6Up;
    	public int  iParam6Show;    	public TdrError.ErrorType construct() 
        {
            // Gives iIndex 1, iCountDown 8 and each ParamN Type 1, and sets every other numeric
            // field to 0. The seven byte arrays are not cleared and keep whatever bytes they hold.
            // It has no failing path, so it always returns TDR_NO_ERROR.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		iIndex = 1;
    		iCountDown = 8;
    		iCountDownGrow = 0;
    		iSkillTarget = 0;
    		iParam1Type = 1;
    		fParam1Data = 0;
    		fParam1Up = 0;
    		iParam1Show = 0;
    		iParam2Type = 1;
    		fParam2Data = 0;
    		fParam2Up = 0;
    		iParam2Show = 0;
    		iParam3Type = 1;
    		fParam3Data = 0;
    		fParam3Up = 0;
    		iParam3Show = 0;
    		iParam4Type = 1;
    		fParam4Data = 0;
    		fParam4Up = 0;
    		iParam4Show = 0;
    		iParam5Type = 1;
    		fParam5Data = 0;
    		fParam5Up = 0;
    		iParam5Show = 0;
    		iParam6Type = 1;
    		fParam6Data = 0;
    		fParam6Up = 0;
    		iParam6Show = 0;
            return iRet;
        }


        /// <summary>
        /// Packs into a caller-supplied array. It reports the number of bytes written through
        /// usedSize, and usedSize changes only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array. A size smaller than
            // the array is allowed and caps how much of it may be written.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // Wraps the first size bytes of buffer, so any write that would go past size fails
            // inside the field loop instead of here.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Only on success does buffer get reassigned to whatever the write buffer reports
                // as its start. A failed pack leaves both buffer and usedSize as the caller passed
                // them.
                buffer = destBuf.getBeginPtr();

                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Appends the record to destBuf at its current used position and returns at the first
        /// failed write. On an error, destBuf may already hold part of the record.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps the version: with both constants at 1, a cutVer of 0 becomes 1, a cutVer of 7
            // becomes 1, and 1 stays 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            // A version below BASEVERSION is refused before anything is written.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    		// Every field write checks its result right away, so the first failure, such as
    		// running out of room, is returned and nothing after it is written.
    		iRet = destBuf.writeInt32(iIndex);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeInt32(iCountDown);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeInt32(iCountDownGrow);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeInt32(iSkillTarget);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                // Records where the 4-byte length prefix will go. The string's length is only
                // known after it is written, so the prefix is filled in afterwards.
                int szSkillType_uselen_Pos = destBuf.getUsedSize(); 
                // Holds 4 bytes open for the prefix. If this fails, nothing for this string has
                // been written.
                iRet = destBuf.reserve(4); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                    return iRet; 
                // Marks where the string bytes begin. The distance from here to the final used
                // size becomes the stored length.
                int szSkillType_uselen_MemPos = destBuf.getUsedSize(); 
     
                int szSkillType_strlen = TdrTypeUtil.cstrlen(szSkillType); 
                // The limit is 93 minus one, leaving room for the terminator that unpack insists
                // on. For example, a 92-byte string passes and a 93-byte run with no zero is
                // refused.
                if (szSkillType_strlen >= 93)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                // Writes only the bytes before the first zero, not the whole 93-byte array, so the
                // encoded size grows with the text.
                iRet = destBuf.writeCString(szSkillType, szSkillType_strlen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                // Writes an explicit nul after the text, so the stored length always counts the
                // terminator. An empty string is stored as the single zero byte with length 1.
                iRet = destBuf.writeUInt8((Byte)(0));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
    
    			{
                    //设置变长数组成员的实际长度
                    int szSkillType_uselen_ActualLen = destBuf.getUsedSize() - szSkillType_uselen_MemPos;
                    // Back-fills the reserved prefix at its saved position. With an empty write
                    // buffer, the four 4-byte integers end at 16, so "abc" gives Pos 16 and MemPos
                    // 20. Three bytes plus the nul bring the used size to 24, and 24 − 20 = 4 is
                    // written at offset 16.
                    iRet = destBuf.writeUInt32((UInt32)szSkillType_uselen_ActualLen, szSkillType_uselen_Pos);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        return iRet;
    			}
            }
    		{ 
                // szParam1 uses the same reserve, write and back-fill steps as szSkillType and
                // follows it with no numeric field in between.
                int szParam1_uselen_Pos = destBuf.getUsedSize(); 
                iRet = destBuf.reserve(4); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                    return iRet; 
                int szParam1_uselen_MemPos = destBuf.getUsedSize(); 
     
                int szParam1_strlen = TdrTypeUtil.cstrlen(szParam1); 
                if (szParam1_strlen >= 93)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szParam1, szParam1_strlen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                iRet = destBuf.writeUInt8((Byte)(0));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
    
    			{
                    //设置变长数组成员的实际长度
                    int szParam1_uselen_ActualLen = destBuf.getUsedSize() - szParam1_uselen_MemPos;
                    iRet = destBuf.writeUInt32((UInt32)szParam1_uselen_ActualLen, szParam1_uselen_Pos);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        return iRet;
    			}
            }
    		// Writes the first group's type, two floats and show flag directly after szParam1, in
    		// the same order that unpack, load and visualize use.
    		iRet = destBuf.writeInt32(iParam1Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeFloat(fParam1Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeFloat(fParam1Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeInt32(iParam1Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                // Each remaining szParamN string is written right after the previous group's show
                // flag, using the same prefix back-fill.
                int szParam2_uselen_Pos = destBuf.getUsedSize(); 
                iRet = destBuf.reserve(4); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                    return iRet; 
                int szParam2_uselen_MemPos = destBuf.getUsedSize(); 
     
                int szParam2_strlen = TdrTypeUtil.cstrlen(szParam2); 
                if (szParam2_strlen >= 93)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szParam2, szParam2_strlen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                iRet = destBuf.writeUInt8((Byte)(0));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
    
    			{
                    //设置变长数组成员的实际长度
                    int szParam2_uselen_ActualLen = destBuf.getUsedSize() - szParam2_uselen_MemPos;
                    iRet = destBuf.writeUInt32((UInt32)szParam2_uselen_ActualLen, szParam2_uselen_Pos);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        return iRet;
    			}
            }
    		iRet = destBuf.writeInt32(iParam2Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeFloat(fParam2Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeFloat(fParam2Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeInt32(iParam2Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                // Third text field. Its length limit and terminator rules match szSkillType's
                // exactly.
                int szParam3_uselen_Pos = destBuf.getUsedSize(); 
                iRet = destBuf.reserve(4); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                    return iRet; 
                int szParam3_uselen_MemPos = destBuf.getUsedSize(); 
     
                int szParam3_strlen = TdrTypeUtil.cstrlen(szParam3); 
                if (szParam3_strlen >= 93)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szParam3, szParam3_strlen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                iRet = destBuf.writeUInt8((Byte)(0));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
    
    			{
                    //设置变长数组成员的实际长度
                    int szParam3_uselen_ActualLen = destBuf.getUsedSize() - szParam3_uselen_MemPos;
                    iRet = destBuf.writeUInt32((UInt32)szParam3_uselen_ActualLen, szParam3_uselen_Pos);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        return iRet;
    			}
            }
    		iRet = destBuf.writeInt32(iParam3Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeFloat(fParam3Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeFloat(fParam3Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeInt32(iParam3Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                // Fourth text field, encoded just like the earlier ones, between the third and
                // fourth numeric groups.
                int szParam4_uselen_Pos = destBuf.getUsedSize(); 
                iRet = destBuf.reserve(4); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                    return iRet; 
                int szParam4_uselen_MemPos = destBuf.getUsedSize(); 
     
                int szParam4_strlen = TdrTypeUtil.cstrlen(szParam4); 
                if (szParam4_strlen >= 93)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szParam4, szParam4_strlen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                iRet = destBuf.writeUInt8((Byte)(0));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
    
    			{
                    //设置变长数组成员的实际长度
                    int szParam4_uselen_ActualLen = destBuf.getUsedSize() - szParam4_uselen_MemPos;
                    iRet = destBuf.writeUInt32((UInt32)szParam4_uselen_ActualLen, szParam4_uselen_Pos);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        return iRet;
    			}
            }
    		iRet = destBuf.writeInt32(iParam4Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeFloat(fParam4Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeFloat(fParam4Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeInt32(iParam4Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                // Fifth text field, encoded like the others. A string here that is too long stops
                // the pack after the first four groups have been written.
                int szParam5_uselen_Pos = destBuf.getUsedSize(); 
                iRet = destBuf.reserve(4); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                    return iRet; 
                int szParam5_uselen_MemPos = destBuf.getUsedSize(); 
     
                int szParam5_strlen = TdrTypeUtil.cstrlen(szParam5); 
                if (szParam5_strlen >= 93)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szParam5, szParam5_strlen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                iRet = destBuf.writeUInt8((Byte)(0));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
    
    			{
                    //设置变长数组成员的实际长度
                    int szParam5_uselen_ActualLen = destBuf.getUsedSize() - szParam5_uselen_MemPos;
                    iRet = destBuf.writeUInt32((UInt32)szParam5_uselen_ActualLen, szParam5_uselen_Pos);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        return iRet;
    			}
            }
    		iRet = destBuf.writeInt32(iParam5Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeFloat(fParam5Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeFloat(fParam5Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeInt32(iParam5Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                // Last text field. Any failure here leaves destBuf holding all fields up to and
                // including the fifth group.
                int szParam6_uselen_Pos = destBuf.getUsedSize(); 
                iRet = destBuf.reserve(4); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                    return iRet; 
                int szParam6_uselen_MemPos = destBuf.getUsedSize(); 
     
                int szParam6_strlen = TdrTypeUtil.cstrlen(szParam6); 
                if (szParam6_strlen >= 93)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szParam6, szParam6_strlen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                iRet = destBuf.writeUInt8((Byte)(0));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
    
    			{
                    //设置变长数组成员的实际长度
                    int szParam6_uselen_ActualLen = destBuf.getUsedSize() - szParam6_uselen_MemPos;
                    iRet = destBuf.writeUInt32((UInt32)szParam6_uselen_ActualLen, szParam6_uselen_Pos);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        return iRet;
    			}
            }
    		// Closes the record with the sixth group. No trailing marker or total length is
    		// written, so the reader depends on knowing the exact layout.
    		iRet = destBuf.writeInt32(iParam6Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeFloat(fParam6Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeFloat(fParam6Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet = destBuf.writeInt32(iParam6Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
            // Reaching here means every write returned TDR_NO_ERROR.
            return iRet;
        }
        /// <summary>
        /// Reads a record in the length-prefixed form that pack writes. It rejects the array under
        /// the same conditions as pack.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is set even when unpack fails, so on failure it shows how far reading got
            // before stopping.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Fills this object's fields from srcBuf in wire order and returns at the first error.
        /// Nothing is rolled back, so a failure can leave earlier fields updated and later ones
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Uses the same version clamp as pack: every value resolves to 1 with the current
            // constants.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    		// Reads in exactly the order pack writes. Any change to the sequence in one method
    		// must be mirrored in the other.
    		iRet =srcBuf.readInt32(ref iIndex);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iCountDown);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iCountDownGrow);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iSkillTarget);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                 // Receives the stored length, which counts the terminator, as written by pack's
                 // back-fill.
                 UInt32 szSkillType_ActualLen = 0; 
     
                 iRet = srcBuf.readUInt32(ref szSkillType_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                // Checked first against the bytes left in the buffer, so a truncated input is
                // reported as a short buffer rather than a bad string.
                if (szSkillType_ActualLen > srcBuf.getLeftSize()) 
                { 
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
                } 
                // A length of 94 or more cannot fit the 93-byte array and is refused before
                // anything is copied.
                if (szSkillType_ActualLen > szSkillType.GetLength(0)) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
                } 
                // A length of 0 is refused because at least the terminator byte must be present.
                // An empty string arrives as length 1.
                if (1 > szSkillType_ActualLen) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
                } 
                // Copies exactly the stored length into the array. Bytes beyond that length keep
                // their previous contents.
                iRet =srcBuf.readCString(ref szSkillType, (int)szSkillType_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                // The last copied byte must be the terminator. For example, length 3 with bytes
                // "abc" fails here, because byte 2 is 'c'.
                if (szSkillType[szSkillType_ActualLen-1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
     
                // The text must contain no zero before its end. For example, length 5 with bytes
                // "ab", 0, "c", 0 gives cstrlen 2, and 2 + 1 = 3, which is not 5, so it is
                // refused.
                int szSkillType_len = TdrTypeUtil.cstrlen(szSkillType) + 1;
                if (szSkillType_ActualLen != szSkillType_len)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
    
    		}
    		{ 
                 // szParam1 is validated by the same five checks as szSkillType, directly after
                 // it.
                 UInt32 szParam1_ActualLen = 0; 
     
                 iRet = srcBuf.readUInt32(ref szParam1_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (szParam1_ActualLen > srcBuf.getLeftSize()) 
                { 
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
                } 
                if (szParam1_ActualLen > szParam1.GetLength(0)) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
                } 
                if (1 > szParam1_ActualLen) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
                } 
                iRet =srcBuf.readCString(ref szParam1, (int)szParam1_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (szParam1[szParam1_ActualLen-1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
     
                int szParam1_len = TdrTypeUtil.cstrlen(szParam1) + 1;
                if (szParam1_ActualLen != szParam1_len)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
    
    		}
    		// Reads the first numeric group that follows szParam1: an int, two floats, then an
    		// int.
    		iRet =srcBuf.readInt32(ref iParam1Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam1Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam1Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iParam1Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                 // Second text field, checked for buffer room, array size, minimum length,
                 // terminator and inner zeros, in that order.
                 UInt32 szParam2_ActualLen = 0; 
     
                 iRet = srcBuf.readUInt32(ref szParam2_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (szParam2_ActualLen > srcBuf.getLeftSize()) 
                { 
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
                } 
                if (szParam2_ActualLen > szParam2.GetLength(0)) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
                } 
                if (1 > szParam2_ActualLen) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
                } 
                iRet =srcBuf.readCString(ref szParam2, (int)szParam2_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (szParam2[szParam2_ActualLen-1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
     
                int szParam2_len = TdrTypeUtil.cstrlen(szParam2) + 1;
                if (szParam2_ActualLen != szParam2_len)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
    
    		}
    		iRet =srcBuf.readInt32(ref iParam2Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam2Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam2Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iParam2Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                 // Third text field, with the same checks. Failing here leaves the first two
                 // groups already filled in.
                 UInt32 szParam3_ActualLen = 0; 
     
                 iRet = srcBuf.readUInt32(ref szParam3_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (szParam3_ActualLen > srcBuf.getLeftSize()) 
                { 
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
                } 
                if (szParam3_ActualLen > szParam3.GetLength(0)) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
                } 
                if (1 > szParam3_ActualLen) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
                } 
                iRet =srcBuf.readCString(ref szParam3, (int)szParam3_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (szParam3[szParam3_ActualLen-1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
     
                int szParam3_len = TdrTypeUtil.cstrlen(szParam3) + 1;
                if (szParam3_ActualLen != szParam3_len)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
    
    		}
    		iRet =srcBuf.readInt32(ref iParam3Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam3Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam3Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iParam3Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                 // Fourth text field, validated the same way as the others.
                 UInt32 szParam4_ActualLen = 0; 
     
                 iRet = srcBuf.readUInt32(ref szParam4_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (szParam4_ActualLen > srcBuf.getLeftSize()) 
                { 
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
                } 
                if (szParam4_ActualLen > szParam4.GetLength(0)) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
                } 
                if (1 > szParam4_ActualLen) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
                } 
                iRet =srcBuf.readCString(ref szParam4, (int)szParam4_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (szParam4[szParam4_ActualLen-1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
     
                int szParam4_len = TdrTypeUtil.cstrlen(szParam4) + 1;
                if (szParam4_ActualLen != szParam4_len)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
    
    		}
    		iRet =srcBuf.readInt32(ref iParam4Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam4Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam4Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iParam4Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                 // Fifth text field, validated the same way as the others.
                 UInt32 szParam5_ActualLen = 0; 
     
                 iRet = srcBuf.readUInt32(ref szParam5_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (szParam5_ActualLen > srcBuf.getLeftSize()) 
                { 
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
                } 
                if (szParam5_ActualLen > szParam5.GetLength(0)) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
                } 
                if (1 > szParam5_ActualLen) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
                } 
                iRet =srcBuf.readCString(ref szParam5, (int)szParam5_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (szParam5[szParam5_ActualLen-1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
     
                int szParam5_len = TdrTypeUtil.cstrlen(szParam5) + 1;
                if (szParam5_ActualLen != szParam5_len)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
    
    		}
    		iRet =srcBuf.readInt32(ref iParam5Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam5Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam5Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iParam5Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                 // Last text field. A length conflict here is reported after all earlier fields
                 // have already been replaced.
                 UInt32 szParam6_ActualLen = 0; 
     
                 iRet = srcBuf.readUInt32(ref szParam6_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (szParam6_ActualLen > srcBuf.getLeftSize()) 
                { 
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
                } 
                if (szParam6_ActualLen > szParam6.GetLength(0)) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
                } 
                if (1 > szParam6_ActualLen) 
                { 
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
                } 
                iRet =srcBuf.readCString(ref szParam6, (int)szParam6_ActualLen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (szParam6[szParam6_ActualLen-1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
     
                int szParam6_len = TdrTypeUtil.cstrlen(szParam6) + 1;
                if (szParam6_ActualLen != szParam6_len)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
    
    		}
    		// Reads the sixth group, the final fields of the record. Bytes after it are left for
    		// the caller.
    		iRet =srcBuf.readInt32(ref iParam6Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam6Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam6Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iParam6Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
            // Returns TDR_NO_ERROR only when every read and string check succeeded.
            return iRet;
        }

        /// <summary>
        /// Reads the fixed-width form with the same buffer checks as unpack. usedSize is set
        /// whether or not loading succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the same fields as unpack in the same order, but without length prefixes. Each
        /// text field occupies a full 93 bytes, so a record in pack's format does not line up with
        /// this layout.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on srcBuf before the version check and before any read, so every field read
            // below uses the buffer's state after this call. pack and unpack never make it.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    		iRet =srcBuf.readInt32(ref iIndex);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iCountDown);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iCountDownGrow);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iSkillTarget);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                // Reads all 93 bytes with no prefix. Unlike unpack, load does not check for a
                // terminator or for embedded zeros.
                Int32 szSkillType_uselen = 93; 
                iRet =srcBuf.readCString(ref szSkillType , (int)szSkillType_uselen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                
    		}
    		{ 
                // szParam1 takes the next 93 bytes straight after szSkillType's 93.
                Int32 szParam1_uselen = 93; 
                iRet =srcBuf.readCString(ref szParam1 , (int)szParam1_uselen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                
    		}
    		// The numeric groups are read the same way as in unpack. Only the text fields differ
    		// between the two layouts.
    		iRet =srcBuf.readInt32(ref iParam1Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam1Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam1Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iParam1Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                // Second text field, read as a fixed 93-byte block.
                Int32 szParam2_uselen = 93; 
                iRet =srcBuf.readCString(ref szParam2 , (int)szParam2_uselen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                
    		}
    		iRet =srcBuf.readInt32(ref iParam2Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam2Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam2Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iParam2Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                // Third text field, read as a fixed 93-byte block.
                Int32 szParam3_uselen = 93; 
                iRet =srcBuf.readCString(ref szParam3 , (int)szParam3_uselen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                
    		}
    		iRet =srcBuf.readInt32(ref iParam3Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam3Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam3Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iParam3Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                // Fourth text field, read as a fixed 93-byte block.
                Int32 szParam4_uselen = 93; 
                iRet =srcBuf.readCString(ref szParam4 , (int)szParam4_uselen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                
    		}
    		iRet =srcBuf.readInt32(ref iParam4Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam4Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam4Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iParam4Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                // Fifth text field, read as a fixed 93-byte block.
                Int32 szParam5_uselen = 93; 
                iRet =srcBuf.readCString(ref szParam5 , (int)szParam5_uselen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                
    		}
    		iRet =srcBuf.readInt32(ref iParam5Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam5Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam5Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iParam5Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		{ 
                // Sixth text field, read as a fixed 93-byte block. Input too short for it fails
                // here.
                Int32 szParam6_uselen = 93; 
                iRet =srcBuf.readCString(ref szParam6 , (int)szParam6_uselen); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                
    		}
    		iRet =srcBuf.readInt32(ref iParam6Type);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam6Data);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readFloat(ref fParam6Up);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
    		iRet =srcBuf.readInt32(ref iParam6Show);		
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	
    			return iRet;
            // Success means every fixed-width and numeric read completed.
            return iRet;
        }


		/// <summary>
		/// Renders the record into a fresh visual buffer and returns its text through buffer.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            // buffer is assigned even when rendering fails, so on an error it holds the text
            // printed up to the failing field.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints each field in wire order, with its name in brackets, the given indent and a
        /// separator, and stops at the first print that fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Integer fields use the "{0:d}" decimal format.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIndex]", "{0:d}", iIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountDown]", "{0:d}", iCountDown);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountDownGrow]", "{0:d}", iCountDownGrow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillTarget]", "{0:d}", iSkillTarget);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Byte-array fields go through printString rather than a numeric format.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSkillType]", szSkillType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szParam1]", szParam1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam1Type]", "{0:d}", iParam1Type);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Float fields use the "{0:g}" general format, so a value such as 0 prints without
            // trailing decimals.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam1Data]", "{0:g}", fParam1Data);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam1Up]", "{0:g}", fParam1Up);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam1Show]", "{0:d}", iParam1Show);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szParam2]", szParam2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam2Type]", "{0:d}", iParam2Type);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam2Data]", "{0:g}", fParam2Data);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam2Up]", "{0:g}", fParam2Up);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam2Show]", "{0:d}", iParam2Show);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szParam3]", szParam3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam3Type]", "{0:d}", iParam3Type);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam3Data]", "{0:g}", fParam3Data);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam3Up]", "{0:g}", fParam3Up);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam3Show]", "{0:d}", iParam3Show);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szParam4]", szParam4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam4Type]", "{0:d}", iParam4Type);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam4Data]", "{0:g}", fParam4Data);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam4Up]", "{0:g}", fParam4Up);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam4Show]", "{0:d}", iParam4Show);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szParam5]", szParam5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam5Type]", "{0:d}", iParam5Type);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam5Data]", "{0:g}", fParam5Data);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam5Up]", "{0:g}", fParam5Up);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam5Show]", "{0:d}", iParam5Show);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szParam6]", szParam6);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam6Type]", "{0:d}", iParam6Type);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam6Data]", "{0:g}", fParam6Data);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam6Up]", "{0:g}", fParam6Up);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Last printed field, matching the last field on the wire.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam6Show]", "{0:d}", iParam6Show);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;		
        }


        /// <summary>
        /// Checks the array the same way as the other entry points, then delegates. A bad array
        /// yields the buffer-parameter error instead of the size-info one.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Never reads srcBuf and never writes sizeInfo. For any buffer, it always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so a caller cannot learn a record's size this way.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    };


	// AUTO-GENERATED CLASS END

} // namespace RESINFO
