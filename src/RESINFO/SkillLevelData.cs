/*
 * Holds one skill level record of five 32-bit integers and converts it between object, binary
 * buffer and readable text through the tsf4g_tdr_csharp buffer types. Each byte-array entry point
 * checks the array and size, wraps them in a TdrWriteBuf or TdrReadBuf, and hands that to the
 * matching overload that does the field work. Writing, reading and printing all walk the fields in
 * the same fixed order: iIndex, iSkillLevel, iSkillPower, iHeroLevel, iCosts. Each stops at the
 * first non-success code, so bytes written by pack read back correctly only in that same order.
 */
namespace RESINFO {using System;
	using tsf4g_tdr_csharp;
	
	
	// 技能等级
	public class SkillLevelData : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so the cutVer checks below reduce every requested version to 1, and
		/// every field is written or read whatever cutVer is passed.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		// 唯一索引
		public Int32 iIndex;
		
		// 技能等级
		public Int32 iSkillLevel;
		
		// 技能威力
		public Int32 iSkillPower;
		
		// 英雄等级
		public Int32 iHeroLevel;
		
		// 消耗金币
		public Int32 iCosts;
		
		/// <summary>
		/// Leaves every field at zero; call construct to get the schema defaults.
		/// </summary>
		public SkillLevelData()
		{
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Defaults are 1 for every field except iSkillPower, which starts at 2, and the result
			// is always success.
			this.iIndex = 1;
			this.iSkillLevel = 1;
			this.iSkillPower = 2;
			this.iHeroLevel = 1;
			this.iCosts = 1;
			return ret;
		}
		
		public TdrError.ErrorType pack(ref System.Byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array; size limits how many
			// bytes of the array the writer may use.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref writeBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are updated only on success, so on failure the caller's
				// usedSize keeps its old value.
				buffer = writeBuf.getBeginPtr();
				usedSize = writeBuf.getUsedSize();
			}
			return ret;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, means the current version; for example,
			// cutVer 5 becomes 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Each failed write returns at once, so a buffer that is too short holds the earlier
			// fields and not the later ones.
			ret = destBuf.writeInt32(this.iIndex);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iSkillLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iSkillPower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iHeroLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iCosts);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		
		public TdrError.ErrorType unpack(ref System.Byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref readBuf, cutVer);
			// usedSize is set even when reading fails, so it gives the bytes consumed before the
			// error.
			usedSize = readBuf.getUsedSize();
			return ret;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// A failed read returns at once, and the fields after it keep their previous values.
			ret = srcBuf.readInt32(ref this.iIndex);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iSkillLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iSkillPower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iHeroLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iCosts);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		
		public TdrError.ErrorType load(ref System.Byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref readBuf, cutVer);
			usedSize = readBuf.getUsedSize();
			return ret;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the given buffer before any read; apart from this call,
			// load reads the same fields in the same order as unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt32(ref this.iIndex);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iSkillLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iSkillPower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iHeroLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iCosts);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		
		public TdrError.ErrorType visualize(ref System.String buffer, Int32 indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
			// The text built so far is handed back even when a field fails to print.
			buffer = visualBuf.getVisualBuf();
			return ret;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field prints as its bracketed name and a decimal value, using the caller's
			// indent and separator.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIndex]", "{0:d}", new System.Object[] { this.iIndex });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillLevel]", "{0:d}", new System.Object[] { this.iSkillLevel });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillPower]", "{0:d}", new System.Object[] { this.iSkillPower });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroLevel]", "{0:d}", new System.Object[] { this.iHeroLevel });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCosts]", "{0:d}", new System.Object[] { this.iCosts });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(readBuf, ref sizeInfo);
			return ret;
		}
		
		/// <summary>
		/// Always reports that no size information is set and never writes sizeInfo; the byte-array
		/// overload returns this too once its buffer check passes.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
