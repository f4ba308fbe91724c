/*
 * Holds one record of integer, float and byte-array text fields and converts it to and from bytes
 * through the tsf4g_tdr_csharp buffer types. pack writes every field in a fixed order into a
 * TdrWriteBuf and gives each of the eight text arrays a four-byte length prefix, which it fills in
 * only after the text and its zero terminator are written. unpack reads that same layout back and
 * checks every prefix before trusting it. load reads a different layout in which each text array
 * takes a fixed 93 bytes with no prefix. visualize renders the fields as labelled text. Each
 * overload taking a raw byte array only checks the array, wraps it and hands off to the
 * buffer-based overload of the same name.
 */
namespace RESINFO
{
	using System; 
	using System.Xml.Serialization; 
	using tsf4g_tdr_csharp; 
	
	/// <summary>
	/// All state sits in public fields that callers may set directly; pack, unpack, load and
	/// visualize read or write them in place, with no copy, so a failed unpack or load leaves the
	/// object part-updated.
	/// </summary>
	public class AchievementsData : tsf4g_csharp_interface 
	{
		/// <summary>
		/// Every method that takes cutVer first turns 0, or any value above CURRVERSION, into
		/// CURRVERSION, and then rejects values below BASEVERSION. Both constants are 1, so every
		/// cutVer ends up as 1 and the too-small error cannot be reached.
		/// </summary>
		public readonly static uint BASEVERSION = 1;
		
		/// <summary>
		/// No read or write looks at cutVer after that clamp, so raising this constant alone
		/// changes nothing in the byte layout.
		/// </summary>
		public readonly static uint CURRVERSION = 1;
		
		/// <summary>
		/// pack, unpack, load and visualize each handle the fields in this same declared order.
		/// Moving a declaration does not change the format, but reordering any read or write call
		/// breaks compatibility with bytes written before.
		/// </summary>
		public Int32 iID;
		public Int32 iLevel;
		/// <summary>
		/// The nine reward integers below follow right after iID and iLevel, in the order type, ID,
		/// count for each of the three slots.
		/// </summary>
		public Int32 iRewardExtraTeam;
		public Int32 iRewardType1;
		public Int32 iRewardID1;
		public Int32 iRewardNum1;
		public Int32 iRewardType2;
		public Int32 iRewardID2;
		public Int32 iRewardNum2;
		public Int32 iRewardType3;
		public Int32 iRewardID3;
		public Int32 iRewardNum3;
		/// <summary>
		/// The two floats are the only non-integer scalars. They go through writeFloat and
		/// readFloat and are printed with the general {0:g} format, not {0:d}.
		/// </summary>
		public float fAddAttack;
		public float fHighestHP;
		/// <summary>
		/// Fields from here on form eight identical condition groups, each made of a type, a text
		/// array and three parameters. Every method handles each group with the same sequence of
		/// calls, so a change to one group's handling has to be repeated for all eight.
		/// </summary>
		public Int32 iConditionType1;
		/// <summary>
		/// A 93-byte array holding zero-terminated text. pack accepts a count below 93, so the text
		/// plus its terminator always fits the array that unpack later reads into.
		/// </summary>
		public byte[] szCondition1TextID;
		public Int32 iCondition1Para1;
		public Int32 iCondition1Para2;
		public Int32 iCondition1Para3;
		public Int32 iConditionType2;
		public byte[] szCondition2TextID;
		public Int32 iCondition2Para1;
		public Int32 iCondition2Para2;
		public Int32 iCondition2Para3;
		public Int32 iConditionType3;
		public byte[] szCondition3TextID;
		public Int32 iCondition3Para1;
		public Int32 iCondition3Para2;
		public Int32 iCondition3Para3;
		/// <summary>
		/// Groups four to eight repeat the layout of groups one to three exactly. Only the field
		/// names differ.
		/// </summary>
		public Int32 iConditionType4;
		public byte[] szCondition4TextID;
		public Int32 iCondition4Para1;
		public Int32 iCondition4Para2;
		public Int32 iCondition4Para3;
		public Int32 iConditionType5;
		public byte[] szCondition5TextID;
		public Int32 iCondition5Para1;
		public Int32 iCondition5Para2;
		public Int32 iCondition5Para3;
		public Int32 iConditionType6;
		public byte[] szCondition6TextID;
		public Int32 iCondition6Para1;
		public Int32 iCondition6Para2;
		public Int32 iCondition6Para3;
		public Int32 iConditionType7;
		public byte[] szCondition7TextID;
		public Int32 iCondition7Para1;
		public Int32 iCondition7Para2;
		public Int32 iCondition7Para3;
		public Int32 iConditionType8;
		public byte[] szCondition8TextID;
		public Int32 iCondition8Para1;
		public Int32 iCondition8Para2;
		public Int32 iCondition8Para3;
		/// <summary>
		/// Allocates the eight text arrays. pack, unpack and load index them and call GetLength on
		/// them without null checks, so they must stay non-null.
		/// </summary>
		public AchievementsData()
		{
			// 93 also appears as a literal in pack's length check and in load's fixed read width.
			// unpack instead uses GetLength of whatever array is assigned, so putting a
			// different-sized array here changes unpack's limit but not pack's or load's.
			szCondition1TextID = new byte[93];
			szCondition2TextID = new byte[93];
			szCondition3TextID = new byte[93];
			szCondition4TextID = new byte[93];
			szCondition5TextID = new byte[93];
			szCondition6TextID = new byte[93];
			szCondition7TextID = new byte[93];
			szCondition8TextID = new byte[93];
		}
		/// <summary>
		/// Does no work and always returns TDR_NO_ERROR. The starting values come from field
		/// defaults (all numbers zero) and from the arrays the constructor allocates.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER before touching anything when buffer is null,
		/// has length zero, or size is larger than its length. Otherwise it wraps the array with
		/// size as the limit and runs the field-by-field pack.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if(((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf trb = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType ret = this.pack(ref trb,cutVer);
			// buffer and usedSize are written back only on success. On any error, usedSize keeps
			// whatever value the caller passed in.
			if(TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				// The caller's reference is replaced with the array reported by getBeginPtr, so
				// callers should use the returned reference rather than assume their own array
				// holds the result.
				buffer = trb.getBeginPtr();
				usedSize = trb.getUsedSize();
			}

			return ret;
		}
		
		/// <summary>
		/// Writes each field in turn and returns the first non-success code from destBuf right
		/// away. This method never rewinds destBuf, so after a failure its used size can cover a
		/// partial record.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: cutVer 0 becomes 1, cutVer 5 becomes 1, and cutVer 1 stays 1. The check
			// that follows then always passes.
			if((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The fixed head comes first: iID and iLevel, the nine reward integers and the two
			// floats, in declared order and with nothing between them.
			ret = destBuf.writeInt32(iID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iRewardExtraTeam);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iRewardType1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iRewardID1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iRewardNum1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iRewardType2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iRewardID2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iRewardNum2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iRewardType3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iRewardID3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iRewardNum3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Floats go through writeFloat, not writeInt32. Swapping the call type would change
			// the bytes even when the numeric value is the same.
			ret = destBuf.writeFloat(fAddAttack);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeFloat(fHighestHP);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Condition group one starts here. Each group is its type, a four-byte length prefix,
			// the text with its terminator, then three parameters. With four-byte Int32 and uint
			// values that is 4 + 4 + (1 to 93) + 12, so 21 to 113 bytes per group.
			ret = destBuf.writeInt32(iConditionType1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// The offset is recorded before reserving, so the length can be written back into
			// these four bytes once the text's real size is known.
			int szCondition1TextID_pos = destBuf.getUsedSize();
			// Reserves room for the uint prefix as a placeholder. Its value cannot be known until
			// the text and terminator below have been written.
			ret = destBuf.reserve(sizeof(uint));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Measuring from just after the placeholder means the stored length counts only the
			// text and terminator, not the prefix's own four bytes.
			int szCondition1TextID_begin = destBuf.getUsedSize();
			int szCondition1TextID_iNum = TdrTypeUtil.cstrlen(szCondition1TextID);
			// A cstrlen count of 93 or more is rejected before anything is written. The largest
			// accepted count, 92, plus the terminator gives a prefix of 93, which is exactly what
			// unpack's GetLength check allows.
			if(93 <= szCondition1TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// Only the counted bytes are written here. The terminator is added separately on the
			// next step.
			ret = destBuf.writeCString(szCondition1TextID, szCondition1TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// This explicit zero byte is what unpack's last-byte check looks for. Leaving it out
			// would make every unpack of this record fail with TDR_ERR_STR_LEN_CONFLICT.
			ret = destBuf.writeUInt8((byte)0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Example: a cstrlen count of 3 writes three bytes plus the zero, so the used size
			// grows by 4 after begin and the stored length is 4.
			uint szCondition1TextID_len = (uint)(destBuf.getUsedSize() - szCondition1TextID_begin);
			// This two-argument write goes to the saved offset, overwriting the placeholder rather
			// than adding new bytes at the current position.
			ret = destBuf.writeUInt32(szCondition1TextID_len,szCondition1TextID_pos);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// The three parameters come after the text, so their position in the output shifts
			// with the text's length.
			ret = destBuf.writeInt32(iCondition1Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition1Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition1Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group two repeats group one's sequence: position, reserve, length check, text,
			// terminator, back-filled prefix, then three parameters.
			ret = destBuf.writeInt32(iConditionType2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Each group keeps its own position and begin variables. Back-filling always targets
			// the placeholder reserved just before that same group's text.
			int szCondition2TextID_pos = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition2TextID_begin = destBuf.getUsedSize();
			int szCondition2TextID_iNum = TdrTypeUtil.cstrlen(szCondition2TextID);
			// The same fixed limit of 93 applies to every group regardless of the array's actual
			// length.
			if(93 <= szCondition2TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szCondition2TextID, szCondition2TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8((byte)0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			uint szCondition2TextID_len = (uint)(destBuf.getUsedSize() - szCondition2TextID_begin);
			ret = destBuf.writeUInt32(szCondition2TextID_len,szCondition2TextID_pos);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition2Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition2Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition2Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group three follows the same prefix, back-fill and terminator pattern as the groups
			// before it.
			ret = destBuf.writeInt32(iConditionType3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition3TextID_pos = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition3TextID_begin = destBuf.getUsedSize();
			int szCondition3TextID_iNum = TdrTypeUtil.cstrlen(szCondition3TextID);
			if(93 <= szCondition3TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szCondition3TextID, szCondition3TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8((byte)0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Same rule as the earlier groups: the length is text count plus one for the
			// terminator.
			uint szCondition3TextID_len = (uint)(destBuf.getUsedSize() - szCondition3TextID_begin);
			ret = destBuf.writeUInt32(szCondition3TextID_len,szCondition3TextID_pos);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition3Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition3Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition3Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group four, same sequence as above.
			ret = destBuf.writeInt32(iConditionType4);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition4TextID_pos = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition4TextID_begin = destBuf.getUsedSize();
			int szCondition4TextID_iNum = TdrTypeUtil.cstrlen(szCondition4TextID);
			if(93 <= szCondition4TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szCondition4TextID, szCondition4TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8((byte)0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			uint szCondition4TextID_len = (uint)(destBuf.getUsedSize() - szCondition4TextID_begin);
			ret = destBuf.writeUInt32(szCondition4TextID_len,szCondition4TextID_pos);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition4Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition4Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition4Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group five, same sequence as above.
			ret = destBuf.writeInt32(iConditionType5);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition5TextID_pos = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition5TextID_begin = destBuf.getUsedSize();
			int szCondition5TextID_iNum = TdrTypeUtil.cstrlen(szCondition5TextID);
			if(93 <= szCondition5TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szCondition5TextID, szCondition5TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8((byte)0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			uint szCondition5TextID_len = (uint)(destBuf.getUsedSize() - szCondition5TextID_begin);
			ret = destBuf.writeUInt32(szCondition5TextID_len,szCondition5TextID_pos);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition5Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition5Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition5Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group six, same sequence as above.
			ret = destBuf.writeInt32(iConditionType6);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition6TextID_pos = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition6TextID_begin = destBuf.getUsedSize();
			int szCondition6TextID_iNum = TdrTypeUtil.cstrlen(szCondition6TextID);
			if(93 <= szCondition6TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szCondition6TextID, szCondition6TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8((byte)0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			uint szCondition6TextID_len = (uint)(destBuf.getUsedSize() - szCondition6TextID_begin);
			ret = destBuf.writeUInt32(szCondition6TextID_len,szCondition6TextID_pos);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition6Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition6Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition6Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group seven, same sequence as above.
			ret = destBuf.writeInt32(iConditionType7);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition7TextID_pos = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition7TextID_begin = destBuf.getUsedSize();
			int szCondition7TextID_iNum = TdrTypeUtil.cstrlen(szCondition7TextID);
			if(93 <= szCondition7TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szCondition7TextID, szCondition7TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8((byte)0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			uint szCondition7TextID_len = (uint)(destBuf.getUsedSize() - szCondition7TextID_begin);
			ret = destBuf.writeUInt32(szCondition7TextID_len,szCondition7TextID_pos);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition7Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition7Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition7Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group eight, the last one. After its three parameters no trailer or checksum is
			// written.
			ret = destBuf.writeInt32(iConditionType8);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition8TextID_pos = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			int szCondition8TextID_begin = destBuf.getUsedSize();
			int szCondition8TextID_iNum = TdrTypeUtil.cstrlen(szCondition8TextID);
			if(93 <= szCondition8TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szCondition8TextID, szCondition8TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8((byte)0);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// As in every group, this value can be at most 93, because counts of 93 and above were
			// rejected before writing.
			uint szCondition8TextID_len = (uint)(destBuf.getUsedSize() - szCondition8TextID_begin);
			ret = destBuf.writeUInt32(szCondition8TextID_len,szCondition8TextID_pos);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition8Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition8Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeInt32(iCondition8Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			
			// Reaching this line means every write succeeded, since each failure returned earlier,
			// so ret is always TDR_NO_ERROR here.
			return ret;
		}
		
		/// <summary>
		/// Applies the same array and size checks as the pack wrapper. Unlike pack, it sets
		/// usedSize from the reader even when unpacking fails, so the caller sees how far reading
		/// got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if(((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			// The reader is bounded by size, not by the array's full length, so bytes past size
			// are never read.
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.unpack(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		/// <summary>
		/// Reads fields in exactly the order pack writes them, assigning each one straight into
		/// this object. An error partway through leaves earlier fields with new values and later
		/// ones unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The same clamp as pack, so any cutVer ends up as 1 and reading is not
			// version-dependent.
			if((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The head is read with no validation. Any four bytes are accepted as an Int32 value.
			ret = srcBuf.readInt32(ref this.iID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardExtraTeam);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardType1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardID1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardNum1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardType2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardID2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardNum2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardType3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardID3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardNum3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// readFloat mirrors pack's writeFloat for the two floats in the head.
			ret = srcBuf.readFloat(ref this.fAddAttack);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readFloat(ref this.fHighestHP);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group one of the prefixed layout. The type is read first, then the prefix the pack
			// side back-filled.
			ret = srcBuf.readInt32(ref this.iConditionType1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Starts at zero so the variable is definitely assigned before being passed by ref.
			uint szCondition1TextID_len = 0;
			ret = srcBuf.readUInt32(ref szCondition1TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// First guard: a prefix claiming more bytes than remain in the reader fails with
			// TDR_ERR_SHORT_BUF_FOR_READ before any text is copied.
			if(szCondition1TextID_len > srcBuf.getLeftSize())
			{
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			// Second guard: a prefix larger than the destination array fails with
			// TDR_ERR_STR_LEN_TOO_BIG. With the 93-byte array from the constructor, a prefix of 93
			// is the largest accepted.
			if((int)szCondition1TextID_len > szCondition1TextID.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			// A zero prefix is rejected, because a valid entry always has at least its terminator.
			// This also keeps the index length minus one below from going negative.
			if(1 > szCondition1TextID_len)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			// Copies exactly the prefixed number of bytes into the existing array, which the
			// checks above have ensured is large enough.
			ret = srcBuf.readCString(ref szCondition1TextID, (int)szCondition1TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// The last copied byte must be the zero terminator pack writes. Otherwise the prefix
			// and the content disagree.
			if(0 != szCondition1TextID[(int)(szCondition1TextID_len - 1)])
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Checks that the count up to the terminator matches the prefix. Example: a prefix of
			// 4 passes only when cstrlen reports 3; any other count returns
			// TDR_ERR_STR_LEN_CONFLICT.
			int szCondition1TextID_iNum = TdrTypeUtil.cstrlen(szCondition1TextID) + 1;
			if(szCondition1TextID_len != szCondition1TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			// The parameters are read only after the text passes every check, so a bad prefix
			// leaves this group's parameters untouched.
			ret = srcBuf.readInt32(ref this.iCondition1Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition1Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition1Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group two runs the same five checks: enough bytes left, fits the array, at least one
			// byte, zero last byte, and count matching the prefix.
			ret = srcBuf.readInt32(ref this.iConditionType2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			uint szCondition2TextID_len = 0;
			ret = srcBuf.readUInt32(ref szCondition2TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Comparing against getLeftSize before the read means a corrupt prefix cannot make
			// readCString run past the bounded input.
			if(szCondition2TextID_len > srcBuf.getLeftSize())
			{
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if((int)szCondition2TextID_len > szCondition2TextID.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if(1 > szCondition2TextID_len)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			ret = srcBuf.readCString(ref szCondition2TextID, (int)szCondition2TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(0 != szCondition2TextID[(int)(szCondition2TextID_len - 1)])
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szCondition2TextID_iNum = TdrTypeUtil.cstrlen(szCondition2TextID) + 1;
			if(szCondition2TextID_len != szCondition2TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition2Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition2Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition2Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group three, checked the same way as group one.
			ret = srcBuf.readInt32(ref this.iConditionType3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			uint szCondition3TextID_len = 0;
			ret = srcBuf.readUInt32(ref szCondition3TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(szCondition3TextID_len > srcBuf.getLeftSize())
			{
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if((int)szCondition3TextID_len > szCondition3TextID.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if(1 > szCondition3TextID_len)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			ret = srcBuf.readCString(ref szCondition3TextID, (int)szCondition3TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(0 != szCondition3TextID[(int)(szCondition3TextID_len - 1)])
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szCondition3TextID_iNum = TdrTypeUtil.cstrlen(szCondition3TextID) + 1;
			if(szCondition3TextID_len != szCondition3TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition3Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition3Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition3Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group four, checked the same way as group one.
			ret = srcBuf.readInt32(ref this.iConditionType4);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			uint szCondition4TextID_len = 0;
			ret = srcBuf.readUInt32(ref szCondition4TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(szCondition4TextID_len > srcBuf.getLeftSize())
			{
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if((int)szCondition4TextID_len > szCondition4TextID.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if(1 > szCondition4TextID_len)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			ret = srcBuf.readCString(ref szCondition4TextID, (int)szCondition4TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(0 != szCondition4TextID[(int)(szCondition4TextID_len - 1)])
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szCondition4TextID_iNum = TdrTypeUtil.cstrlen(szCondition4TextID) + 1;
			if(szCondition4TextID_len != szCondition4TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition4Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition4Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition4Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group five, checked the same way as group one.
			ret = srcBuf.readInt32(ref this.iConditionType5);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			uint szCondition5TextID_len = 0;
			ret = srcBuf.readUInt32(ref szCondition5TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(szCondition5TextID_len > srcBuf.getLeftSize())
			{
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if((int)szCondition5TextID_len > szCondition5TextID.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if(1 > szCondition5TextID_len)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			ret = srcBuf.readCString(ref szCondition5TextID, (int)szCondition5TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(0 != szCondition5TextID[(int)(szCondition5TextID_len - 1)])
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szCondition5TextID_iNum = TdrTypeUtil.cstrlen(szCondition5TextID) + 1;
			if(szCondition5TextID_len != szCondition5TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition5Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition5Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition5Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group six, checked the same way as group one.
			ret = srcBuf.readInt32(ref this.iConditionType6);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			uint szCondition6TextID_len = 0;
			ret = srcBuf.readUInt32(ref szCondition6TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(szCondition6TextID_len > srcBuf.getLeftSize())
			{
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if((int)szCondition6TextID_len > szCondition6TextID.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if(1 > szCondition6TextID_len)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			ret = srcBuf.readCString(ref szCondition6TextID, (int)szCondition6TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(0 != szCondition6TextID[(int)(szCondition6TextID_len - 1)])
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szCondition6TextID_iNum = TdrTypeUtil.cstrlen(szCondition6TextID) + 1;
			if(szCondition6TextID_len != szCondition6TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition6Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition6Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition6Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group seven, checked the same way as group one.
			ret = srcBuf.readInt32(ref this.iConditionType7);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			uint szCondition7TextID_len = 0;
			ret = srcBuf.readUInt32(ref szCondition7TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(szCondition7TextID_len > srcBuf.getLeftSize())
			{
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if((int)szCondition7TextID_len > szCondition7TextID.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if(1 > szCondition7TextID_len)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			ret = srcBuf.readCString(ref szCondition7TextID, (int)szCondition7TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(0 != szCondition7TextID[(int)(szCondition7TextID_len - 1)])
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szCondition7TextID_iNum = TdrTypeUtil.cstrlen(szCondition7TextID) + 1;
			if(szCondition7TextID_len != szCondition7TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition7Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition7Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition7Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group eight, the last prefixed string. Its parameters end the record.
			ret = srcBuf.readInt32(ref this.iConditionType8);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			uint szCondition8TextID_len = 0;
			ret = srcBuf.readUInt32(ref szCondition8TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(szCondition8TextID_len > srcBuf.getLeftSize())
			{
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if((int)szCondition8TextID_len > szCondition8TextID.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if(1 > szCondition8TextID_len)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			ret = srcBuf.readCString(ref szCondition8TextID, (int)szCondition8TextID_len);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(0 != szCondition8TextID[(int)(szCondition8TextID_len - 1)])
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szCondition8TextID_iNum = TdrTypeUtil.cstrlen(szCondition8TextID) + 1;
			if(szCondition8TextID_len != szCondition8TextID_iNum)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition8Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition8Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition8Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			
			// Every failing read returned earlier, so this always reports success. Any bytes after
			// the record are left unread in srcBuf.
			return ret;
		}
		
		
		/// <summary>
		/// Same checks and wrapping as the unpack wrapper, and usedSize is likewise set whether or
		/// not reading succeeds.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if(((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads the same fields in the same order as unpack, but each text array is a fixed block
		/// of bytes with no prefix. Bytes produced by pack therefore do not match this layout, and
		/// the reverse is also true.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		    // Called before any read, and only here: unpack never calls it and nothing in this
		    // class reverses it, so load and unpack do not set up the reader the same way.
		    srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The same cutVer clamp as pack and unpack. The value has no effect on what follows.
			if((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The head matches unpack's order, so the first fifty-six bytes are read identically
			// in both layouts if each value takes four bytes.
			ret = srcBuf.readInt32(ref this.iID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardExtraTeam);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardType1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardID1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardNum1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardType2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardID2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardNum2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardType3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardID3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iRewardNum3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readFloat(ref this.fAddAttack);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readFloat(ref this.fHighestHP);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group one of the fixed layout: the type, then the 93-byte text block, then the three
			// parameters.
			ret = srcBuf.readInt32(ref this.iConditionType1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Always reads 93 bytes, sizeof(byte) being 1. There is no prefix, terminator or
			// consistency check here, so whatever those bytes are becomes the text array's
			// content. With four-byte integers, each group in this layout spans 4 + 93 + 12 = 109
			// bytes.
			int iCondition1TextID_iNum = sizeof(byte) * 93;
			ret = srcBuf.readCString(ref szCondition1TextID, iCondition1TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
			
			// Because every text block has the same width, each parameter sits at a fixed offset
			// in the record, unlike in the prefixed layout.
			ret = srcBuf.readInt32(ref this.iCondition1Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition1Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition1Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iConditionType2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group two, the same fixed 93-byte read.
			int iCondition2TextID_iNum = sizeof(byte) * 93;
			ret = srcBuf.readCString(ref szCondition2TextID, iCondition2TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition2Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition2Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition2Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iConditionType3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group three, the same fixed 93-byte read.
			int iCondition3TextID_iNum = sizeof(byte) * 93;
			ret = srcBuf.readCString(ref szCondition3TextID, iCondition3TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition3Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition3Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition3Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iConditionType4);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group four, the same fixed 93-byte read.
			int iCondition4TextID_iNum = sizeof(byte) * 93;
			ret = srcBuf.readCString(ref szCondition4TextID, iCondition4TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition4Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition4Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition4Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iConditionType5);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group five, the same fixed 93-byte read.
			int iCondition5TextID_iNum = sizeof(byte) * 93;
			ret = srcBuf.readCString(ref szCondition5TextID, iCondition5TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition5Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition5Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition5Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iConditionType6);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group six, the same fixed 93-byte read.
			int iCondition6TextID_iNum = sizeof(byte) * 93;
			ret = srcBuf.readCString(ref szCondition6TextID, iCondition6TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition6Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition6Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition6Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iConditionType7);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group seven, the same fixed 93-byte read.
			int iCondition7TextID_iNum = sizeof(byte) * 93;
			ret = srcBuf.readCString(ref szCondition7TextID, iCondition7TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition7Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition7Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition7Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iConditionType8);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group eight, the same fixed 93-byte read. The three parameters after it end the
			// record.
			int iCondition8TextID_iNum = sizeof(byte) * 93;
			ret = srcBuf.readCString(ref szCondition8TextID, iCondition8TextID_iNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition8Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition8Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref this.iCondition8Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			
			// All read failures returned earlier, so this always reports success.
			return ret;
		}
		
		
		
        /// <summary>
        /// Builds a fresh TdrVisualBuf and always copies its text into buffer, even after a
        /// failure, so the caller may get partial output along with an error code.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
        {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = this.visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return ret;
        }
        
        /// <summary>
        /// Prints one labelled entry per field, in the same order as pack, and stops at the first
        /// helper call that fails. Each label is the field name in square brackets.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Integer fields use the {0:d} format string with the shared indent and separator.
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iID]","{0:d}",iID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel]","{0:d}",iLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardExtraTeam]","{0:d}",iRewardExtraTeam);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardType1]","{0:d}",iRewardType1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardID1]","{0:d}",iRewardID1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardNum1]","{0:d}",iRewardNum1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardType2]","{0:d}",iRewardType2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardID2]","{0:d}",iRewardID2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardNum2]","{0:d}",iRewardNum2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardType3]","{0:d}",iRewardType3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardID3]","{0:d}",iRewardID3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardNum3]","{0:d}",iRewardNum3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Floats use {0:g} rather than {0:d}, which a float value could not be formatted with.
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[fAddAttack]","{0:g}",fAddAttack);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[fHighestHP]","{0:g}",fHighestHP);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iConditionType1]","{0:d}",iConditionType1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// The whole 93-byte array is passed to printString rather than a decoded string. How
			// many bytes appear in the output is left to that helper.
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szCondition1TextID]", szCondition1TextID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition1Para1]","{0:d}",iCondition1Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition1Para2]","{0:d}",iCondition1Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition1Para3]","{0:d}",iCondition1Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// From here the condition groups print in the same type, text, three-parameter pattern
			// as in the byte layouts.
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iConditionType2]","{0:d}",iConditionType2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szCondition2TextID]", szCondition2TextID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition2Para1]","{0:d}",iCondition2Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition2Para2]","{0:d}",iCondition2Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition2Para3]","{0:d}",iCondition2Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iConditionType3]","{0:d}",iConditionType3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szCondition3TextID]", szCondition3TextID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition3Para1]","{0:d}",iCondition3Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition3Para2]","{0:d}",iCondition3Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition3Para3]","{0:d}",iCondition3Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Group four's entries, printed with the same calls as the groups before it.
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iConditionType4]","{0:d}",iConditionType4);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szCondition4TextID]", szCondition4TextID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition4Para1]","{0:d}",iCondition4Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition4Para2]","{0:d}",iCondition4Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition4Para3]","{0:d}",iCondition4Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iConditionType5]","{0:d}",iConditionType5);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szCondition5TextID]", szCondition5TextID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition5Para1]","{0:d}",iCondition5Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition5Para2]","{0:d}",iCondition5Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition5Para3]","{0:d}",iCondition5Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iConditionType6]","{0:d}",iConditionType6);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szCondition6TextID]", szCondition6TextID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition6Para1]","{0:d}",iCondition6Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition6Para2]","{0:d}",iCondition6Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition6Para3]","{0:d}",iCondition6Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iConditionType7]","{0:d}",iConditionType7);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szCondition7TextID]", szCondition7TextID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition7Para1]","{0:d}",iCondition7Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition7Para2]","{0:d}",iCondition7Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition7Para3]","{0:d}",iCondition7Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Group eight's entries end the output. No closing line is added after them.
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iConditionType8]","{0:d}",iConditionType8);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szCondition8TextID]", szCondition8TextID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition8Para1]","{0:d}",iCondition8Para1);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition8Para2]","{0:d}",iCondition8Para2);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCondition8Para3]","{0:d}",iCondition8Para3);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			
			// Every failure returned earlier, so a return from this line always means
			// TDR_NO_ERROR.
			return ret;
        }
        /// <summary>
        /// Applies the same array and size checks as the other byte-array wrappers. A valid buffer
        /// still ends in the error returned by the buffer-based overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
        {
			if(((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf,ref sizeInfo);
			return ret;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning
        /// sizeInfo, so sizeInfo keeps the caller's value and cannot be used to learn a record's
        /// length.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	}
	
}
