/*
 * Holds one reward row of sixteen int fields (a difficulty value, then five groups of Prod, ID and
 * Num) and converts it to and from the TDR binary format and a readable text dump. Each byte[]
 * overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the buffer
 * overload. That overload normalizes cutVer, then writes or reads the fields one by one in
 * declaration order and returns the first code that is not TDR_NO_ERROR. pack, unpack, load and
 * visualize all walk the same field order, so packed data only reads back into the right fields
 * while that order stays identical in every method. load differs from unpack only by calling
 * disableEndian on the reader first.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class BloodAwardData : tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION is the lowest cutVer accepted after normalization, and CURRVERSION is the
		/// value used when cutVer is 0 or too large. Both are 1, so every accepted call handles the
		/// same field set.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Written and read first. The remaining fields form five triples (Prod, ID, Num) for slots
		/// 1 to 5, and every method keeps each triple together in that order.
		/// </summary>
		public int    iDifficulty;
		public int    iRes1Prod;
		public int    iRes1ID;
		public int    iRes1Num;
		public int    iRes2Prod;
		public int    iRes2ID;
		public int    iRes2Num;
		public int    iRes3Prod;
		public int    iRes3ID;
		public int    iRes3Num;
		public int    iRes4Prod;
		public int    iRes4ID;
		public int    iRes4Num;
		public int    iRes5Prod;
		public int    iRes5ID;
		public int    iRes5Num;

		/// <summary>
		/// Sets no field, so an instance keeps the C# default of 0 in all sixteen fields. It only
		/// reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}


		/// <summary>
		/// Rejects a null or empty array and a size larger than the array; a size equal to the
		/// length is accepted. buffer and usedSize are updated only when packing succeeds, and on
		/// any error they keep the caller's values.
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
				// Replaces the caller's array variable with whatever the writer reports as its
				// begin pointer.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;

		}

		/// <summary>
		/// Writes the sixteen fields as 32-bit integers in declaration order (16 × 4 = 64 bytes).
		/// It stops at the first write that does not return TDR_NO_ERROR, after the earlier fields
		/// have already been written.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means current, and anything above CURRVERSION is clamped down; for
			// example, cutVer 0 or 7 becomes 1. Only after this is it compared with BASEVERSION.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			// Returns before any field is written, so a rejected version puts nothing from this
			// record into the writer.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// cutVer is not consulted past this point, so every accepted version writes all
			// fields.
			iRet = destBuf.writeInt32(iDifficulty);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes1Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes1ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes1Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes2Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes2ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes2Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes3Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes3ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes3Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes4Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes4ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes4Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes5Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			iRet = destBuf.writeInt32(iRes5ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}


			// Last field. unpack and load also read it last, so a new field must go at the same
			// position in both readers and in visualize.
			iRet = destBuf.writeInt32(iRes5Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}



			return iRet;
		}

		/// <summary>
		/// Same array checks as pack. Unlike pack, usedSize is set whether or not reading succeeds,
		/// so after an error it holds what the reader reports up to the failure.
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
		/// Reads the fields back in the exact order pack writes them, overwriting this instance as
		/// it goes. If a read fails part-way, for example because the data ends after the fourth
		/// value, the first fields are updated and the rest keep their previous values.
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


			iRet = srcBuf.readInt32(ref iDifficulty);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes1Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes1ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes1Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes2Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes2ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes2Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes3Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes3ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes3Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes4Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes4ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes4Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes5Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes5ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes5Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			return iRet;
		}




		/// <summary>
		/// Same checks and usedSize behaviour as the unpack wrapper, but delegates to load.
		/// </summary>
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
			// Called before the version check, so the reader's endian setting is changed even when
			// the call then returns TDR_ERR_CUTVER_TOO_SMALL.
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


			// Same field order as unpack; the two differ only in the disableEndian call above.
			iRet = srcBuf.readInt32(ref iDifficulty);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes1Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes1ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes1Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes2Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes2ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes2Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes3Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes3ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes3Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes4Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes4ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes4Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes5Prod);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes5ID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			iRet = srcBuf.readInt32(ref iRes5Num);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}

			return iRet;
		}



		/// <summary>
		/// Builds a fresh TdrVisualBuf, fills it and returns its text through buffer even when a
		/// field fails to print, so partial text can come back together with an error code.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{

			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

		    buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Appends one entry per field through TdrBufUtil.printVariable, with the field name in
		/// brackets as the label and the decimal format {0:d}. For example, iRes1Num = 5 appears
		/// under [iRes1Num] as 5. The first print that fails ends the dump.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDifficulty]", "{0:d}", iDifficulty);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1Prod]", "{0:d}", iRes1Prod);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1ID]", "{0:d}", iRes1ID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1Num]", "{0:d}", iRes1Num);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2Prod]", "{0:d}", iRes2Prod);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2ID]", "{0:d}", iRes2ID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2Num]", "{0:d}", iRes2Num);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3Prod]", "{0:d}", iRes3Prod);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3ID]", "{0:d}", iRes3ID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3Num]", "{0:d}", iRes3Num);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes4Prod]", "{0:d}", iRes4Prod);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes4ID]", "{0:d}", iRes4ID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes4Num]", "{0:d}", iRes4Num);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes5Prod]", "{0:d}", iRes5Prod);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes5ID]", "{0:d}", iRes5ID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes5Num]", "{0:d}", iRes5Num);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}



		/// <summary>
		/// Checks only for an empty array or a size past its end before building a reader. The
		/// result comes entirely from the overload below.
		/// </summary>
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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so callers get
		/// back the value they passed in.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;


			return iRet;
		}

	}
}
