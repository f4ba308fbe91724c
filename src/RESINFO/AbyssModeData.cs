/*
 * Holds one record of twenty 32-bit integers and a 93-byte zero-terminated byte string, and
 * converts it to and from byte buffers using the TDR library's read and write buffers. Each
 * byte-array overload of pack, unpack and load checks the caller's array, wraps it in a buffer
 * object and hands off to the buffer overload. The buffer overloads handle the fields in
 * declaration order and stop at the first error code. pack and unpack share one layout, in which
 * the string has a 4-byte length slot in front of it; load instead calls disableEndian and reads
 * the string as a fixed 93-byte block with no prefix. visualize prints every field as text, and
 * getSizeInfo always reports that no size information is set.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	///<summary>
	///生成的C#数据结构
	///</summary>
	public class AbyssModeData:tsf4g_csharp_interface
	{
		public AbyssModeData ()
		{
			// The 93-byte array sets the string limits used elsewhere. pack needs the text before
			// the first zero to be under 93 bytes so the terminator fits. unpack rejects a
			// declared length larger than this array, and load always reads 93 bytes into it.
			// Replacing the array with one of another length changes what unpack accepts.
			szEnemyAbiFixData = new byte[93];
		}

		///<summary>
		///类默认最低支持的版本信息
		///</summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so every requested cutVer is treated as version
		/// 1. With these values the "cutVer too small" branch in pack, unpack and load can never be
		/// reached.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		///<summary>
		///初始化默认值
		///</summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


			return ret;
		}
		///<summary>
		///打包
		///</summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null array, an empty array, or a size larger than the array. A size
			// smaller than the array is allowed and limits the write area to that many bytes.
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
			TdrError.ErrorType ret = pack( ref destBuf, cutVer ); 
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Only on success are buffer and usedSize taken from the write buffer. On any
				// error both keep whatever the caller passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		///<summary>
		///打包
		///</summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType     ret = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A cutVer of 0 or above CURRVERSION falls back to CURRVERSION. For example, 0 becomes
            // 1 and 7 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
			// Fields are written in declaration order, each as a 32-bit integer. unpack and load
			// read them back in exactly this order, so a field must be added or reordered in all
			// three methods together. An early return leaves the bytes written so far in the
			// buffer.
			ret = destBuf.writeInt32(this.iID);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iFloor);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iLevel);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iExtraRewards);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iEasy);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iMid);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iHard);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iMOBA);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iDrop);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iDropID1);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iDropID2);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iDropID3);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iDropID4);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iGearScore);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iEasyFixRatio);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iMidFixRatio);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iHardFixRatio);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iAIStart);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iAIEnd);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iBossAbiFixData);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
            int nEnemyAbiFixDataSzLenPos = destBuf.getUsedSize();
            ret = destBuf.reserve( 4 );
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int nEnemyAbiFixDataStartPos = destBuf.getUsedSize();
            // cstrlen counts the bytes before the first zero. A count of 93 or more is rejected
            // because the terminator would not fit. For example, 92 text bytes pass and use all 93
            // bytes including the terminator.
            int nEnemyAbiFixDataStrLen = TdrTypeUtil.cstrlen(this.szEnemyAbiFixData);
            if (nEnemyAbiFixDataStrLen >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Writes only the counted text bytes. The terminating zero is written separately on
            // the next call, so it is always present on the wire even if the array has no zero of
            // its own.
            ret = destBuf.writeCString(this.szEnemyAbiFixData, nEnemyAbiFixDataStrLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The bytes written since the reserved slot are the text plus the terminator. For
            // "abc" that is 3 + 1 = 4, and 4 is written back into the saved 4-byte slot by
            // position.
            int nEnemyAbiFixDataPosused =  destBuf.getUsedSize()-  nEnemyAbiFixDataStartPos;
            ret = destBuf.writeUInt32((uint)nEnemyAbiFixDataPosused, nEnemyAbiFixDataSzLenPos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			return ret;
		}
		///<summary>
		///解包
		///</summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
			TdrError.ErrorType ret = unpack( ref srcBuf, cutVer );
			// usedSize is set even when unpacking fails, so it shows how far reading got before
			// the error.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		///<summary>
		///解包
		///</summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType     ret = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
			// Reads the integer fields in the same order pack wrote them; a failed read returns at
			// once.
			ret = srcBuf.readInt32(ref this.iID);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iFloor);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iLevel);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iExtraRewards);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iEasy);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iMid);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iHard);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iMOBA);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iDrop);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iDropID1);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iDropID2);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iDropID3);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iDropID4);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iGearScore);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iEasyFixRatio);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iMidFixRatio);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iHardFixRatio);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iAIStart);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iAIEnd);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iBossAbiFixData);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
            // Reads the 4-byte length that pack stored in front of the string, which counts the
            // terminator. It must be no more than the bytes left in the buffer and no more than
            // the array's length, and at least 1 so there is room for the zero. For example, a
            // prefix of 4 with 10 bytes left passes all three checks.
            uint nszLenInfoEnemyAbiFixData = 0;
            ret = srcBuf.readUInt32(ref nszLenInfoEnemyAbiFixData);
            if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (nszLenInfoEnemyAbiFixData > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)nszLenInfoEnemyAbiFixData > this.szEnemyAbiFixData.GetLength(0) )
            {
                return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > nszLenInfoEnemyAbiFixData )
            {
                return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // Reads exactly the declared number of bytes into the start of the array. Any bytes
            // past that count keep their earlier contents.
            ret = srcBuf.readCString(ref this.szEnemyAbiFixData, (int)nszLenInfoEnemyAbiFixData);
            if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The last byte read must be the terminator; otherwise the declared length does not
            // match the data.
            if (0 != this.szEnemyAbiFixData[(int)nszLenInfoEnemyAbiFixData-1])
            {
                return  TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int    nszActualSizeEnemyAbiFixData=   TdrTypeUtil.cstrlen(this.szEnemyAbiFixData)+1; // 实际存储的字符串的长度
            // The first zero must be the last byte read. For example, a prefix of 4 with bytes
            // "a", 0, "b", 0 gives cstrlen 1, so 1 + 1 = 2, which does not equal 4, and the
            // conflict error is returned.
            if (nszLenInfoEnemyAbiFixData != nszActualSizeEnemyAbiFixData)
            {
                return  TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
			return ret;
		}
		///<summary>
		///加载dr文件
		///</summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
			TdrError.ErrorType ret = load( ref srcBuf, cutVer );
			// As with unpack, usedSize reflects how far reading got, even on failure.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		///<summary>
		///加载dr文件
		///</summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			// Called on the read buffer before any field is read, so every read in load happens
			// after it. pack and unpack do not call it.
			srcBuf.disableEndian();

			TdrError.ErrorType     ret = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                 return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
			// Uses the same field order as unpack, but there is no length prefix ahead of the
			// string that follows.
			ret = srcBuf.readInt32(ref this.iID);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iFloor);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iLevel);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iExtraRewards);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iEasy);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iMid);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iHard);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iMOBA);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iDrop);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iDropID1);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iDropID2);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iDropID3);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iDropID4);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iGearScore);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iEasyFixRatio);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iMidFixRatio);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iHardFixRatio);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iAIStart);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iAIEnd);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iBossAbiFixData);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			int nszEnemyAbiFixData = 0; 
			nszEnemyAbiFixData = 93; // 获取可变区大小

			// Always asks for 93 bytes, whatever the text length. Unlike unpack, load does not
			// check the terminator or compare lengths after reading.
			ret = srcBuf.readCString(ref this.szEnemyAbiFixData, nszEnemyAbiFixData);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			return ret;
		}
		///<summary>
		///输出可读文本
		///</summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize( ref destBuf, indent, separator );
			// The string result is assigned even when visualize fails, so on error it holds the
			// text produced up to the failing field.
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		///<summary>
		///输出可读文本
		///</summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Each integer is printed in decimal ("{0:d}") under its bracketed field name, using
            // the given indent and separator. Output stops at the first field that fails.
            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iID]", "{0:d}", this.iID );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iFloor]", "{0:d}", this.iFloor );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iLevel]", "{0:d}", this.iLevel );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iExtraRewards]", "{0:d}", this.iExtraRewards );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iEasy]", "{0:d}", this.iEasy );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iMid]", "{0:d}", this.iMid );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iHard]", "{0:d}", this.iHard );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iMOBA]", "{0:d}", this.iMOBA );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iDrop]", "{0:d}", this.iDrop );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iDropID1]", "{0:d}", this.iDropID1 );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iDropID2]", "{0:d}", this.iDropID2 );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iDropID3]", "{0:d}", this.iDropID3 );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iDropID4]", "{0:d}", this.iDropID4 );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iGearScore]", "{0:d}", this.iGearScore );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iEasyFixRatio]", "{0:d}", this.iEasyFixRatio );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iMidFixRatio]", "{0:d}", this.iMidFixRatio );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iHardFixRatio]", "{0:d}", this.iHardFixRatio );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iAIStart]", "{0:d}", this.iAIStart );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iAIEnd]", "{0:d}", this.iAIEnd );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,
                "[iBossAbiFixData]", "{0:d}", this.iBossAbiFixData );
            if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
            {
                return ret;
            }
			// The byte array is passed to printString as is, after all twenty integers.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator,
						"[szEnemyAbiFixData]", szEnemyAbiFixData);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			return ret;
		}

		///<summary>
		///获取长度信息(本类型未设置)
		///</summary>
		public TdrError.ErrorType	getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
			if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
			// Hands off to the buffer overload, which always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			TdrError.ErrorType ret = getSizeInfo( srcBuf, ref sizeInfo );
			return ret;
		}

        ///<summary>
        ///获取长度信息(本类型未设置)
        ///</summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This record type has no size field, so this method always returns this error code.
            // It does not read from srcBuf and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
		/// <summary>
		/// The public fields are read and written directly by pack, unpack, load and visualize.
		/// Their order here matches the order in those methods.
		/// </summary>
		public int iID;
		public int iFloor;
		public int iLevel;
		public int iExtraRewards;
		public int iEasy;
		public int iMid;
		public int iHard;
		public int iMOBA;
		public int iDrop;
		public int iDropID1;
		public int iDropID2;
		public int iDropID3;
		public int iDropID4;
		public int iGearScore;
		public int iEasyFixRatio;
		public int iMidFixRatio;
		public int iHardFixRatio;
		public int iAIStart;
		public int iAIEnd;
		public int iBossAbiFixData;
		/// <summary>
		/// Holds text that pack and unpack treat as zero-terminated. Its allocated length, 93 in
		/// the constructor, sets the string limits described there.
		/// </summary>
		public byte[] szEnemyAbiFixData;
		};
}
