/*
 * Holds one record of equipment enhancement values and converts it between object fields, binary
 * buffers and readable text through the TDR library. pack writes the fields in declaration order,
 * with szName stored as a 4-byte length followed by its bytes and a terminating zero; unpack reads
 * that same layout back and checks the string's length against the buffer, the 93-byte field and
 * the terminator. load reads a different layout, in which szName fills a fixed 93-byte block,
 * after turning off the reader's endian handling. Each byte[]-based overload only checks the
 * array, wraps it in a reader or writer and delegates to the buffer-based overload. Every method
 * stops at the first non-success error code, and the version argument is normalised but never
 * changes which fields are handled.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	/// <summary>
	/// Fields are public and are written in place by unpack and load, so a read that fails partway
	/// leaves the fields before the failing one overwritten and the rest as they were.
	/// </summary>
	public class EquipEnhanceData : tsf4g_csharp_interface
	{
		/// <summary>
		/// First value in every layout: pack, unpack and load all handle it before szName.
		/// </summary>
		public int iID;
		/// <summary>
		/// Fixed 93-byte storage for a zero-terminated byte string. pack accepts at most 92 bytes
		/// before the first zero so the terminator fits, unpack rejects any length prefix above 93,
		/// and load asks the reader for all 93 bytes. Bytes after the first zero are not packed.
		/// </summary>
		public byte[] szName = new byte[93];
		/// <summary>
		/// From here to iSkillLevel the declaration order matches the order used by pack, unpack,
		/// load and visualize. Each method lists the fields explicitly, so reordering the
		/// declarations alone does not change any encoding.
		/// </summary>
		public int iLevel;
		public int iQuality;
		public int iGradePower;
		public int iGrade;
		public int iExp1;
		public int iExp2;
		public int iExp3;
		public int iExp4;
		public int iExp5;
		public int iStr;
		public int iDex;
		public int iWit;
		public int iHp;
		public int iPhysiAtt;
		public int iMagicPower;
		public int iPhysiArmor;
		public int iMagicRes;
		/// <summary>
		/// Float fields sit in the same 4-byte slots as the ints. Only the reader or writer call
		/// and the visualize format differ for them.
		/// </summary>
		public float fPhyDefRat;
		public float fMagDefRat;
		public int iPhysiCrit;
		public float fPhysiCritRat;
		public float fPhysiCritAdd;
		public int iMagicCrit;
		public float fMagicCritRat;
		public int iIgnorePhyDef;
		public float fIgnorePhyDefRat;
		public int iIgnoreMagDef;
		public float fIgnoreMagDefRat;
		public int iSuckBlood;
		public float fSuckBloodRat;
		public int iHpRecover;
		public float fHpRecoverRat;
		public float fDodge;
		public float fSkillAtkAdd;
		/// <summary>
		/// Last field handled. After szName, pack writes 35 four-byte values, iLevel through
		/// iSkillLevel.
		/// </summary>
		public int iSkillLevel;
		/// <summary>
		/// Both constants are 1, so every cutVer passed to the methods below ends up as 1, and the
		/// too-small check cannot fail with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Returns success without touching any field. Values stay at their initialisers (zeros,
		/// and a zeroed 93-byte szName) until unpack or load fills them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/* tdr标准打包函数 */
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is rejected before any
			// writer is created.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			// The writer keeps the position bookkeeping from here on. The array-level usedSize is
			// only read back from it at the end.
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			// The version-checked overload does all the field writing; this overload only adapts
			// an array to a writer.
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are updated only on success. buffer takes the writer's array
				// from getBeginPtr, and usedSize takes the bytes written, for example 152 for a
				// three-byte name. On failure, usedSize keeps the caller's value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		/// <summary>
		/// Writes all fields into destBuf in declaration order. For a name of n bytes before its
		/// zero, the output is 4 + 4 + (n + 1) + 140 bytes: iID, the length slot, the string with
		/// its terminator, then the 35 fixed fields.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{      
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or any value above CURRVERSION, selects the current version; for
			// example, 5 becomes 1.
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer=CURRVERSION; 
			}
			// Checked after normalisation, so a request older than BASEVERSION is refused before
			// anything is written.
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			}

			/*[  4/  4] INT EquipEnhanceData.iID*/
			ret = destBuf.writeInt32(iID);
			// Each write result is checked at once and returned unchanged. The caller therefore
			// sees the first failing field's error, and later fields are not attempted.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// Remembers where the 4-byte length slot starts. The slot is reserved now and filled
			// at the end, because the encoded string size is only known after the string is
			// written.
			int oldPos_szName = destBuf.getUsedSize();
			// Fails here, before any string byte is written, if the writer cannot hold the four
			// length bytes.
			ret = destBuf.reserve(4);    /* STRING 长度域 */
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}			
			
			// Start of the string bytes. The stored length is measured from here, so it excludes
			// the 4-byte slot itself.
			int Position_szName = destBuf.getUsedSize();

			// cstrlen counts the bytes before the first zero in szName.
			int socket_szName = TdrTypeUtil.cstrlen(szName);
			// A count of 93 would leave no room for the terminator inside the 93-byte field, so
			// the longest name accepted is 92 bytes.
			if(socket_szName >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// Writes only the counted bytes, not the whole 93-byte array, so the packed size
			// follows the name's length.
			ret = destBuf.writeCString(szName, socket_szName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Explicit terminator byte. unpack requires the last counted byte to be zero, so every
			// packed record depends on this write.
			ret = destBuf.writeUInt8(0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The length includes the terminator: for the name abc it is 3 + 1 = 4.
			uint len_szName = (uint)(destBuf.getUsedSize() - Position_szName);

			// Fills the slot reserved at oldPos_szName. Later fields continue after the string,
			// not after the slot.
			ret = destBuf.writeUInt32(len_szName, oldPos_szName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iLevel*/
			ret = destBuf.writeInt32(iLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iQuality*/
			ret = destBuf.writeInt32(iQuality);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iGradePower*/
			ret = destBuf.writeInt32(iGradePower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iGrade*/
			ret = destBuf.writeInt32(iGrade);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp1*/
			ret = destBuf.writeInt32(iExp1);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp2*/
			ret = destBuf.writeInt32(iExp2);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp3*/
			ret = destBuf.writeInt32(iExp3);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp4*/
			ret = destBuf.writeInt32(iExp4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp5*/
			ret = destBuf.writeInt32(iExp5);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iStr*/
			ret = destBuf.writeInt32(iStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iDex*/
			ret = destBuf.writeInt32(iDex);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iWit*/
			ret = destBuf.writeInt32(iWit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iHp*/
			ret = destBuf.writeInt32(iHp);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iPhysiAtt*/
			ret = destBuf.writeInt32(iPhysiAtt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iMagicPower*/
			ret = destBuf.writeInt32(iMagicPower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iPhysiArmor*/
			ret = destBuf.writeInt32(iPhysiArmor);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iMagicRes*/
			ret = destBuf.writeInt32(iMagicRes);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fPhyDefRat*/
			ret = destBuf.writeFloat(fPhyDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fMagDefRat*/
			ret = destBuf.writeFloat(fMagDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iPhysiCrit*/
			ret = destBuf.writeInt32(iPhysiCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fPhysiCritRat*/
			ret = destBuf.writeFloat(fPhysiCritRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fPhysiCritAdd*/
			ret = destBuf.writeFloat(fPhysiCritAdd);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iMagicCrit*/
			ret = destBuf.writeInt32(iMagicCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fMagicCritRat*/
			ret = destBuf.writeFloat(fMagicCritRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iIgnorePhyDef*/
			ret = destBuf.writeInt32(iIgnorePhyDef);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fIgnorePhyDefRat*/
			ret = destBuf.writeFloat(fIgnorePhyDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iIgnoreMagDef*/
			ret = destBuf.writeInt32(iIgnoreMagDef);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fIgnoreMagDefRat*/
			ret = destBuf.writeFloat(fIgnoreMagDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iSuckBlood*/
			ret = destBuf.writeInt32(iSuckBlood);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fSuckBloodRat*/
			ret = destBuf.writeFloat(fSuckBloodRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iHpRecover*/
			ret = destBuf.writeInt32(iHpRecover);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fHpRecoverRat*/
			ret = destBuf.writeFloat(fHpRecoverRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fDodge*/
			ret = destBuf.writeFloat(fDodge);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fSkillAtkAdd*/
			ret = destBuf.writeFloat(fSkillAtkAdd);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iSkillLevel*/
			ret = destBuf.writeInt32(iSkillLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Reaching this point means every write succeeded, so ret is TDR_NO_ERROR.
			return ret;
		}

		/* tdr标准解包函数 */
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Same array checks as pack; no reader is created for an invalid buffer.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			// All field parsing happens in the reader-based overload below.
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// usedSize is set whether or not unpack succeeded. After a failure it reports how far
			// the reader got, not the size of a complete record.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/* tdr标准解包函数 */
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{      
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Same version normalisation as pack; the result is not used to skip any field.
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer=CURRVERSION; 
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			}

			/*[  4/  4] INT EquipEnhanceData.iID*/
			ret = srcBuf.readInt32(ref iID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			uint lenOfszName = (uint)(0);	
			// Reads the length prefix written by pack, which counts the string bytes plus the
			// terminator.
			ret = srcBuf.readUInt32(ref lenOfszName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The checks run in this order before any string byte is read, and the order decides
			// which error a bad prefix reports. For example, a prefix of 200 with 50 bytes left
			// gives SHORT_BUF_FOR_READ, not STR_LEN_TOO_BIG.
			if(lenOfszName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// A prefix of 94 or more cannot fit the 93-byte field, even when the buffer holds
			// enough bytes.
			if(lenOfszName > szName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// A zero prefix would leave no terminator byte. It would also make the index
			// lenOfszName - 1 below wrap around as an unsigned value.
			if((uint)1 > lenOfszName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			// Reads lenOfszName bytes into szName, the same count pack wrote.
			ret = srcBuf.readCString(ref szName, (int)lenOfszName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The last counted byte must be the terminator; for example, a prefix of 4 over the
			// bytes a, b, c, d fails here.
			if ( szName[lenOfszName - 1] != (byte)0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			// Rejects embedded zeros. With a prefix of 4 and the bytes a, 0, c, 0, cstrlen gives
			// 1, so len is 2 and does not match 4.
			int len = TdrTypeUtil.cstrlen(szName) + 1;
			if ( (uint)len != lenOfszName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			/*[  4/  4] INT EquipEnhanceData.iLevel*/
			ret = srcBuf.readInt32(ref iLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iQuality*/
			ret = srcBuf.readInt32(ref iQuality);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iGradePower*/
			ret = srcBuf.readInt32(ref iGradePower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iGrade*/
			ret = srcBuf.readInt32(ref iGrade);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp1*/
			ret = srcBuf.readInt32(ref iExp1);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp2*/
			ret = srcBuf.readInt32(ref iExp2);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp3*/
			ret = srcBuf.readInt32(ref iExp3);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp4*/
			ret = srcBuf.readInt32(ref iExp4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp5*/
			ret = srcBuf.readInt32(ref iExp5);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iStr*/
			ret = srcBuf.readInt32(ref iStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iDex*/
			ret = srcBuf.readInt32(ref iDex);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iWit*/
			ret = srcBuf.readInt32(ref iWit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iHp*/
			ret = srcBuf.readInt32(ref iHp);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iPhysiAtt*/
			ret = srcBuf.readInt32(ref iPhysiAtt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iMagicPower*/
			ret = srcBuf.readInt32(ref iMagicPower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iPhysiArmor*/
			ret = srcBuf.readInt32(ref iPhysiArmor);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iMagicRes*/
			ret = srcBuf.readInt32(ref iMagicRes);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fPhyDefRat*/
			ret = srcBuf.readFloat(ref fPhyDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fMagDefRat*/
			ret = srcBuf.readFloat(ref fMagDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iPhysiCrit*/
			ret = srcBuf.readInt32(ref iPhysiCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fPhysiCritRat*/
			ret = srcBuf.readFloat(ref fPhysiCritRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fPhysiCritAdd*/
			ret = srcBuf.readFloat(ref fPhysiCritAdd);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iMagicCrit*/
			ret = srcBuf.readInt32(ref iMagicCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fMagicCritRat*/
			ret = srcBuf.readFloat(ref fMagicCritRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iIgnorePhyDef*/
			ret = srcBuf.readInt32(ref iIgnorePhyDef);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fIgnorePhyDefRat*/
			ret = srcBuf.readFloat(ref fIgnorePhyDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iIgnoreMagDef*/
			ret = srcBuf.readInt32(ref iIgnoreMagDef);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fIgnoreMagDefRat*/
			ret = srcBuf.readFloat(ref fIgnoreMagDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iSuckBlood*/
			ret = srcBuf.readInt32(ref iSuckBlood);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fSuckBloodRat*/
			ret = srcBuf.readFloat(ref fSuckBloodRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iHpRecover*/
			ret = srcBuf.readInt32(ref iHpRecover);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fHpRecoverRat*/
			ret = srcBuf.readFloat(ref fHpRecoverRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fDodge*/
			ret = srcBuf.readFloat(ref fDodge);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fSkillAtkAdd*/
			ret = srcBuf.readFloat(ref fSkillAtkAdd);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iSkillLevel*/
			ret = srcBuf.readInt32(ref iSkillLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Every read succeeded if control gets here, so ret is TDR_NO_ERROR.
			return ret;
		}

	    /* tdr加载函数 */
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Same array checks as pack and unpack.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			// As in unpack, usedSize is set even when load fails partway.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

	    /* tdr加载函数 */
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load turns off the reader's endian handling before any read; unpack makes no such
			// call. Together with the different name layout below, this means load and unpack are
			// not interchangeable on the same bytes.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Same cutVer normalisation as pack and unpack, with no effect on which fields are
			// read.
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION; 
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			}

			
			/*[  4/  4] INT EquipEnhanceData.iID*/
			ret = srcBuf.readInt32(ref iID);
			// iID comes before the name block, matching its position in pack.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// Unlike unpack, there is no length prefix here. The name is requested as a fixed
			// 93-byte block, and none of unpack's terminator or length checks run on it.
			int sizeOfszName = 93;
			ret = srcBuf.readCString(ref szName, sizeOfszName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}		
			/*[  4/  4] INT EquipEnhanceData.iLevel*/
			ret = srcBuf.readInt32(ref iLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iQuality*/
			ret = srcBuf.readInt32(ref iQuality);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iGradePower*/
			ret = srcBuf.readInt32(ref iGradePower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iGrade*/
			ret = srcBuf.readInt32(ref iGrade);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp1*/
			ret = srcBuf.readInt32(ref iExp1);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp2*/
			ret = srcBuf.readInt32(ref iExp2);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp3*/
			ret = srcBuf.readInt32(ref iExp3);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp4*/
			ret = srcBuf.readInt32(ref iExp4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iExp5*/
			ret = srcBuf.readInt32(ref iExp5);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iStr*/
			ret = srcBuf.readInt32(ref iStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iDex*/
			ret = srcBuf.readInt32(ref iDex);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iWit*/
			ret = srcBuf.readInt32(ref iWit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iHp*/
			ret = srcBuf.readInt32(ref iHp);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iPhysiAtt*/
			ret = srcBuf.readInt32(ref iPhysiAtt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iMagicPower*/
			ret = srcBuf.readInt32(ref iMagicPower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iPhysiArmor*/
			ret = srcBuf.readInt32(ref iPhysiArmor);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iMagicRes*/
			ret = srcBuf.readInt32(ref iMagicRes);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fPhyDefRat*/
			ret = srcBuf.readFloat(ref fPhyDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fMagDefRat*/
			ret = srcBuf.readFloat(ref fMagDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iPhysiCrit*/
			ret = srcBuf.readInt32(ref iPhysiCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fPhysiCritRat*/
			ret = srcBuf.readFloat(ref fPhysiCritRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fPhysiCritAdd*/
			ret = srcBuf.readFloat(ref fPhysiCritAdd);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iMagicCrit*/
			ret = srcBuf.readInt32(ref iMagicCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fMagicCritRat*/
			ret = srcBuf.readFloat(ref fMagicCritRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iIgnorePhyDef*/
			ret = srcBuf.readInt32(ref iIgnorePhyDef);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fIgnorePhyDefRat*/
			ret = srcBuf.readFloat(ref fIgnorePhyDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iIgnoreMagDef*/
			ret = srcBuf.readInt32(ref iIgnoreMagDef);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fIgnoreMagDefRat*/
			ret = srcBuf.readFloat(ref fIgnoreMagDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iSuckBlood*/
			ret = srcBuf.readInt32(ref iSuckBlood);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fSuckBloodRat*/
			ret = srcBuf.readFloat(ref fSuckBloodRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iHpRecover*/
			ret = srcBuf.readInt32(ref iHpRecover);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fHpRecoverRat*/
			ret = srcBuf.readFloat(ref fHpRecoverRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fDodge*/
			ret = srcBuf.readFloat(ref fDodge);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] FLOAT EquipEnhanceData.fSkillAtkAdd*/
			ret = srcBuf.readFloat(ref fSkillAtkAdd);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/*[  4/  4] INT EquipEnhanceData.iSkillLevel*/
			ret = srcBuf.readInt32(ref iSkillLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Every read succeeded if control gets here, so ret is TDR_NO_ERROR.
			return ret;
		}

		/* tdr可视化函数 */
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// Builds the text in a fresh TdrVisualBuf and hands its contents back through buffer.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			// buffer is assigned even when ret reports an error, so it may hold only the fields
			// printed before the failure.
			buffer = destBuf.getVisualBuf();
			
			return ret;
		}
		
		/* tdr可视化函数 */
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			// Prints one entry per field, labelled with the field name in brackets, in the same
			// order as pack. indent and separator are passed unchanged to every print call.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			/* [  4/  4] INT EquipEnhanceData.iID */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* STRING EquipEnhanceData.szName */
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iLevel */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iQuality */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQuality]", "{0:d}", iQuality);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iGradePower */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGradePower]", "{0:d}", iGradePower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iGrade */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrade]", "{0:d}", iGrade);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iExp1 */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExp1]", "{0:d}", iExp1);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iExp2 */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExp2]", "{0:d}", iExp2);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iExp3 */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExp3]", "{0:d}", iExp3);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iExp4 */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExp4]", "{0:d}", iExp4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iExp5 */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExp5]", "{0:d}", iExp5);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iStr */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStr]", "{0:d}", iStr);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iDex */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDex]", "{0:d}", iDex);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iWit */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWit]", "{0:d}", iWit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iHp */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHp]", "{0:d}", iHp);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iPhysiAtt */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysiAtt]", "{0:d}", iPhysiAtt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iMagicPower */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicPower]", "{0:d}", iMagicPower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iPhysiArmor */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysiArmor]", "{0:d}", iPhysiArmor);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iMagicRes */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicRes]", "{0:d}", iMagicRes);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] FLOAT EquipEnhanceData.fPhyDefRat */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhyDefRat]", "{0:g}", fPhyDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] FLOAT EquipEnhanceData.fMagDefRat */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagDefRat]", "{0:g}", fMagDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iPhysiCrit */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysiCrit]", "{0:d}", iPhysiCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] FLOAT EquipEnhanceData.fPhysiCritRat */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysiCritRat]", "{0:g}", fPhysiCritRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] FLOAT EquipEnhanceData.fPhysiCritAdd */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysiCritAdd]", "{0:g}", fPhysiCritAdd);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iMagicCrit */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicCrit]", "{0:d}", iMagicCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] FLOAT EquipEnhanceData.fMagicCritRat */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicCritRat]", "{0:g}", fMagicCritRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iIgnorePhyDef */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIgnorePhyDef]", "{0:d}", iIgnorePhyDef);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] FLOAT EquipEnhanceData.fIgnorePhyDefRat */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fIgnorePhyDefRat]", "{0:g}", fIgnorePhyDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iIgnoreMagDef */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIgnoreMagDef]", "{0:d}", iIgnoreMagDef);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] FLOAT EquipEnhanceData.fIgnoreMagDefRat */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fIgnoreMagDefRat]", "{0:g}", fIgnoreMagDefRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iSuckBlood */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuckBlood]", "{0:d}", iSuckBlood);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] FLOAT EquipEnhanceData.fSuckBloodRat */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fSuckBloodRat]", "{0:g}", fSuckBloodRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iHpRecover */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHpRecover]", "{0:d}", iHpRecover);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] FLOAT EquipEnhanceData.fHpRecoverRat */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHpRecoverRat]", "{0:g}", fHpRecoverRat);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] FLOAT EquipEnhanceData.fDodge */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fDodge]", "{0:g}", fDodge);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] FLOAT EquipEnhanceData.fSkillAtkAdd */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fSkillAtkAdd]", "{0:g}", fSkillAtkAdd);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			/* [  4/  4] INT EquipEnhanceData.iSkillLevel */
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillLevel]", "{0:d}", iSkillLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// All fields printed if control gets here, so ret is TDR_NO_ERROR.
			return ret;
		}

		/// <summary>
		/// Wraps the array in a reader for the overload below. No path in either overload assigns
		/// sizeInfo, so it always comes back as the caller passed it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// An empty array, or a size past the array's end, gives
			// TDR_ERR_INVALID_BUFFER_PARAMETER. Any other input ends in the overload's fixed
			// error.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, without reading srcBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
