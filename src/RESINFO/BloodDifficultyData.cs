/*
 * Holds one difficulty row of five int fields and converts it to and from the TDR binary format
 * and a text dump. The byte[] overloads validate the array and hand off to buffer overloads, which
 * normalize cutVer and then process the fields in declaration order, stopping at the first code
 * that is not TDR_NO_ERROR. pack, unpack, load and visualize must keep that order in step for
 * packed data to read back into the right fields.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class BloodDifficultyData : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so every pack, unpack and load call treats a cutVer of 0 or any
		/// value above 1 as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Packed first, ahead of iDiffculty. As 32-bit values, the five fields take 5 × 4 = 20
		/// bytes.
		/// </summary>
		public int    iID;
		/// <summary>
		/// 难度对应的编号
		/// </summary>
		public int    iDiffculty;
		/// <summary>
		/// 触发Boss战节点
		/// </summary>
		public int    iBossNode;
		/// <summary>
		/// 生命修正
		/// </summary>
		public int    iHPFix;
		/// <summary>
		/// 攻击修正
		/// </summary>
		public int    iAtkFix;

		/// <summary>
		/// A plain new instance has all fields at 0, while this method sets all five to 1, so
		/// callers who want those values must call it explicitly.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			this.iID = 1;

			this.iDiffculty = 1;

			this.iBossNode = 1;

			this.iHPFix = 1;

			this.iAtkFix = 1;

			return iRet;
		}


		/// <summary>
		/// Validates the array, then writes through a TdrWriteBuf. buffer and usedSize change only
		/// when every field was written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;

		}

		/// <summary>
		/// Writes iID, iDiffculty, iBossNode, iHPFix and iAtkFix in that order and returns the
		/// first code that is not TDR_NO_ERROR. cutVer only gates the call; it does not change
		/// which fields are written.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = destBuf.writeInt32(iID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iDiffculty);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iBossNode);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iHPFix);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iAtkFix);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}



			return iRet;
		}

		/// <summary>
		/// usedSize is copied from the reader even after a failed read, so it reflects the reader's
		/// count up to the point of failure.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads into this instance in pack's order. On failure, earlier fields already hold the
		/// new values while later ones keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref iID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iDiffculty);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iBossNode);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iHPFix);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iAtkFix);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			return iRet;
		}




		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Applied before the version check, so it affects the reader even if the call then
			// returns an error. Otherwise load reads exactly like unpack.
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


			iRet = srcBuf.readInt32(ref iID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iDiffculty);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iBossNode);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iHPFix);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iAtkFix);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			return iRet;
		}



		/// <summary>
		/// Returns the accumulated text through buffer even when printing a field fails.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{

			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

		    buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints each field under its bracketed name in decimal format {0:d}. For example, after
		/// construct each of the five entries shows 1.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiffculty]", "{0:d}", iDiffculty);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossNode]", "{0:d}", iBossNode);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHPFix]", "{0:d}", iHPFix);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAtkFix]", "{0:d}", iAtkFix);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}



		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{

			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo. The byte[]
		/// overload only adds the empty-array and size checks before reaching it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;


			return iRet;
		}

	}
}
