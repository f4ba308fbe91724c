/*
 * Holds one monster's stats record and converts it to and from the TDR binary format, and to a
 * readable text dump. pack writes the fields in a fixed order into a TdrWriteBuf, with the name as
 * a length-prefixed, zero-terminated string. unpack reads that same layout back and checks the
 * name's length prefix against its content. load reads a variant layout in which the name is a
 * fixed 93-byte block with no prefix. The byte[] overloads check the array and size, wrap them in
 * a buffer object and pass them to the buffer overloads.
 */
using System.Xml.Serialization;
using tsf4g_tdr_csharp;
using UnityEngine;

namespace RESINFO
{
	/// <summary>
	/// 怪物信息
	/// </summary>
	public class MonsterData : tsf4g_csharp_interface
	{
		public int iID; //怪物ID
		public int iType; //怪物类型
		public int iSkillType; //技能触发类型
		public int iAttackType; //攻击类型
		/// <summary>
		/// Holds a zero-terminated byte string in the 93-byte array created by the constructor. If
		/// the array is replaced with one of another length, unpack's size limit follows the new
		/// length, but pack and load still use 93.
		/// </summary>
		public byte[] szName; //名称
		public int iResID; //模型预制ID
		public int iLevel; //等级
		public int iGrade; //阶位
		public int iStar; //品阶
		public float fHp; //生命值
		public float fPhysicsAttack; //物理攻击力
		public float fMagicPower; //魔法强度
		public float fPhysicsArmor; //物理护甲
		public float fMagicResistance; //魔法抗性
		public float fPhysicsCrit; //物理暴击
		public int iPierce; //护甲穿透
		public int iMagicCrit; //魔法暴击
		public int iAvoidRes; //魔抗忽略
		public int iSuckBlood; //吸血
		public int iDodge; //闪避
		public int iHpRecover; //生命回复
		public int iEnergyRecover; //能量回复
		public int iHealEffect; //治疗效果
		public int iEnergyCost; //能量消耗
		public int iAntiSlience; //抗沉默

		/// <summary>
		/// Both constants are 1, so the clamping at the top of pack, unpack and load turns every
		/// cutVer into 1. For example, 0 becomes 1, 1 stays 1, and 5 becomes 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;

		public MonsterData()
		{
			// 93 is the name capacity, including the terminating zero. pack accepts at most 92
			// visible bytes, and load reads exactly 93 bytes.
			szName = new byte[93];
		}

		/// <summary>
		/// Does no initialisation and always reports success. Field defaults come from the
		/// constructor and the C# zero values.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before any writing.
		/// usedSize and buffer are updated only when the inner pack succeeds, so on failure
		/// usedSize keeps whatever the caller passed in.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Takes the array back from the write buffer instead of keeping the caller's
				// reference.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}

		/// <summary>
		/// Writes the fields in exactly the order that unpack reads them. Adding, removing or
		/// reordering a field means changing pack, unpack, load and visualize together. The first
		/// failed write ends the method and returns that error, leaving a partly written buffer.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one newer than CURRVERSION, is treated as the current version.
			if (cutVer == 0u || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeInt32(iID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iSkillType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iAttackType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

			// 名称：先预留长度位，写完字符串后回填
			int lenPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			int strBegin = destBuf.getUsedSize();
			// cstrlen gives the length of the name up to its first zero byte. Bytes after that
			// zero are never written.
			int nameLen = TdrTypeUtil.cstrlen(szName);
			// At most 92 visible bytes are allowed, so that with the terminator the string fits
			// the 93-byte array on the reading side.
			if (nameLen >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szName, nameLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			// The terminator is written explicitly, so it counts toward strSize. For the name
			// "abc", 3 bytes plus the zero give strSize 4.
			ret = destBuf.writeUInt8((byte)0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			int strSize = destBuf.getUsedSize() - strBegin;
			// Writes strSize into the four bytes reserved at lenPos, without moving the write
			// position. For "abc", the prefix becomes 4 and is followed by 61 62 63 00.
			ret = destBuf.writeUInt32((uint)strSize, lenPos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

			ret = destBuf.writeInt32(iResID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iGrade);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iStar);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeFloat(fHp);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeFloat(fPhysicsAttack);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeFloat(fMagicPower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeFloat(fPhysicsArmor);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeFloat(fMagicResistance);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeFloat(fPhysicsCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iPierce);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iMagicCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iAvoidRes);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iSuckBlood);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iDodge);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iHpRecover);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iEnergyRecover);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iHealEffect);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iEnergyCost);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = destBuf.writeInt32(iAntiSlience);
			return ret;
		}

		/// <summary>
		/// Checks the array and size the same way as pack. usedSize is set even when the inner
		/// unpack fails, so a caller can see how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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
		/// Reads the layout produced by pack into this object's fields. On an error partway
		/// through, the fields read before it keep their new values and the rest keep their old
		/// ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iSkillType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iAttackType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

			uint nameSize = 0u;
			// The prefix read here is the byte count that pack wrote, terminator included.
			ret = srcBuf.readUInt32(ref nameSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			// The byte count is checked against the bytes left in the input before the copy into
			// szName.
			if (nameSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// The count must also fit szName. With the 93-byte array, 93 is the largest accepted
			// value, which means 92 visible bytes plus the zero.
			if ((int)nameSize > szName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// A count of 0 is rejected, because even an empty name takes one byte for its
			// terminator.
			if (1u > nameSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szName, (int)nameSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			// The last byte covered by the count must be the terminator. For example, a count of 3
			// over 61 62 63 fails here.
			if (szName[(int)nameSize - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// This catches a zero that appears before the end. A count of 4 over 61 00 63 00 gives
			// cstrlen 1 and a realSize of 2, which does not equal 4, so the record is rejected.
			int realSize = TdrTypeUtil.cstrlen(szName) + 1;
			if (nameSize != realSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			ret = srcBuf.readInt32(ref iResID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iGrade);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iStar);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readFloat(ref fHp);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readFloat(ref fPhysicsAttack);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readFloat(ref fMagicPower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readFloat(ref fPhysicsArmor);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readFloat(ref fMagicResistance);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readFloat(ref fPhysicsCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iPierce);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iMagicCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iAvoidRes);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iSuckBlood);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iDodge);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iHpRecover);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iEnergyRecover);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iHealEffect);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iEnergyCost);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iAntiSlience);
			return ret;
		}

		/// <summary>
		/// Checks the array and size, then reads with load's fixed-width name layout. As in unpack,
		/// usedSize is set whatever the result.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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

		/// <summary>
		/// Uses the same field order as unpack, but expects the name as a fixed 93-byte block with
		/// no length prefix. Unlike unpack, it calls disableEndian on the buffer before reading.
		/// Data written by pack therefore has to be read with unpack, not load.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iSkillType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iAttackType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			// Always 93 bytes, whatever the content. Unlike unpack, no terminator or length check
			// follows the read.
			int nameSize = 93;
			ret = srcBuf.readCString(ref szName, nameSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iResID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iGrade);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iStar);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readFloat(ref fHp);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readFloat(ref fPhysicsAttack);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readFloat(ref fMagicPower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readFloat(ref fPhysicsArmor);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readFloat(ref fMagicResistance);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readFloat(ref fPhysicsCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iPierce);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iMagicCrit);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iAvoidRes);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iSuckBlood);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iDodge);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iHpRecover);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iEnergyRecover);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iHealEffect);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iEnergyCost);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = srcBuf.readInt32(ref iAntiSlience);
			return ret;
		}

		/// <summary>
		/// Builds a fresh text buffer, fills it, and returns its text through buffer. buffer is
		/// replaced even when a field fails to print, in which case it holds only the fields
		/// printed before the failure.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		/// <summary>
		/// Prints one labelled entry per field, in the same order as the binary layout. Integers
		/// use the {0:d} format and floats use {0:g}, while szName goes through printString.
		/// Printing stops at the first error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", new object[] { iID });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", new object[] { iType });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillType]", "{0:d}", new object[] { iSkillType });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackType]", "{0:d}", new object[] { iAttackType });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResID]", "{0:d}", new object[] { iResID });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", new object[] { iLevel });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrade]", "{0:d}", new object[] { iGrade });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStar]", "{0:d}", new object[] { iStar });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHp]", "{0:g}", new object[] { fHp });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicsAttack]", "{0:g}", new object[] { fPhysicsAttack });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicPower]", "{0:g}", new object[] { fMagicPower });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicsArmor]", "{0:g}", new object[] { fPhysicsArmor });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicResistance]", "{0:g}", new object[] { fMagicResistance });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicsCrit]", "{0:g}", new object[] { fPhysicsCrit });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPierce]", "{0:d}", new object[] { iPierce });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicCrit]", "{0:d}", new object[] { iMagicCrit });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAvoidRes]", "{0:d}", new object[] { iAvoidRes });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuckBlood]", "{0:d}", new object[] { iSuckBlood });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDodge]", "{0:d}", new object[] { iDodge });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHpRecover]", "{0:d}", new object[] { iHpRecover });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnergyRecover]", "{0:d}", new object[] { iEnergyRecover });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHealEffect]", "{0:d}", new object[] { iHealEffect });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnergyCost]", "{0:d}", new object[] { iEnergyCost });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAntiSlience]", "{0:d}", new object[] { iAntiSlience });
			return ret;
		}

		/// <summary>
		/// Rejects an empty array or a size larger than the array, then wraps the array in a read
		/// buffer and passes it to the overload below. That overload always returns an error.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			return getSizeInfo(srcBuf, ref sizeInfo);
		}

		/// <summary>
		/// No size information is defined for this record. The buffer is not read, sizeInfo is left
		/// unchanged, and TDR_ERR_HAVE_NOT_SET_SIZEINFO is returned on every call.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
