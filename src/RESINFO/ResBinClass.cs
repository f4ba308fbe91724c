/*
 * Two configuration records: a chapter entry with an ID, a name, an unlock level and a range of
 * start and end IDs, and a bonus group with five reward slots, each holding a probability, an ID
 * and a count. Both convert between their public fields and byte buffers through the tsf4g TDR
 * buffer types. pack writes the fields, unpack reads back what pack writes, load reads a
 * fixed-width layout after calling disableEndian on the read buffer, and visualize renders the
 * fields as text. Each public array-based method checks the array and size, wraps them in a
 * TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and delegates to the overload that takes that buffer
 * object. Every serializing method first clamps cutVer against BASEVERSION and CURRVERSION. Fields
 * are read and written in one fixed order, and every method stops at the first non-success error
 * code.
 */
namespace RESINFO
{
	///<summary>
	///本地csv与bytes间读取接口（java版）
	///db中相应表名:CHARPTER
	///</summary>

	public class CharpterConfigData : tsf4g_csharp_interface
	{	///<summary>
		///章节ID
		///数据表中的字段名称为:ID
		///</summary>
		public int iID;	///<summary>
		///章节名称
		///</summary>
		public byte[] szName;	///<summary>
		///解锁等级
		///数据表中的字段名称为:UnlockLevel
		///</summary>
		public int iUnlockLevel;	///<summary>
		///关卡区间起始ID
		///数据表中的字段名称为:StartChg
		///</summary>
		public int iStartID;	///<summary>
		///关卡区间终止ID
		///数据表中的字段名称为:EndChg
		///</summary>
		public int iEndID;

		
		public CharpterConfigData()
		{	
			// The name buffer is fixed at 93 bytes, and every path relies on that size. pack
			// refuses names of 93 or more non-zero bytes so the zero terminator still fits. unpack
			// refuses a length prefix larger than this array. load always reads exactly 93 bytes
			// into it.
			szName = new byte[93];
			
			
		}

		
		/// <summary>
		/// cutVer handling shared by pack, unpack and load: 0 or anything above CURRVERSION becomes
		/// CURRVERSION, so cutVer 0 and cutVer 5 both become 1. With both constants at 1, cutVer is
		/// always 1 after clamping, and the TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached until
		/// these values change.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Does no work and always reports success; fields keep their constructor values, including
		/// the 93-byte zero-filled name.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  construct()
		{
			  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before writing anything.
		/// buffer and usedSize are updated only when packing succeeds, so on any error usedSize
		/// keeps whatever value the caller passed in.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  pack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if((null == buffer)||(buffer.GetLength(0) == 0)||(size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}



		/// <summary>
		/// Output layout: iID as int32, a 4-byte length slot, the name bytes plus one zero byte,
		/// then iUnlockLevel, iStartID and iEndID as int32. For the name "abc" the length slot
		/// holds 4 and the record takes 4+4+4+12 = 24 bytes.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
			ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(( 0 == cutVer ) || ( CURRVERSION < cutVer ))
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION  > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			ret = destBuf.writeInt32(iID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Remembers where the length slot begins, because the name's size is only known after
			// the name has been written.
			int appearBeginPos = destBuf.getUsedSize();
			
			// Skips 4 bytes for the length slot; it is filled in after the name has been written.
			ret = destBuf.reserve((uint)(4));
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			//Start To Pack class [szName]
			int usedSizeStart = destBuf.getUsedSize();
			
			int writeLen = 0;
			// cstrlen counts bytes up to the first zero. If the count reaches 93, the array holds
			// no terminator, so the name is rejected instead of being written without one.
			writeLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName);
			if (writeLen >= 93)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;				
			}
			// Only writeLen bytes are written here, and writeLen does not include the terminator;
			// the next write adds it.
			ret = destBuf.writeCString(szName, (int)writeLen);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The explicit zero byte is what makes the stored length equal cstrlen + 1, and unpack
			// checks for exactly that.
			ret = destBuf.writeUInt8((byte)0);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int iDummy = 0;
			//Packed Size of Class szName
			iDummy = destBuf.getUsedSize()-usedSizeStart;
			// Writes the name size, terminator included, back into the reserved slot at
			// appearBeginPos without moving the write position, so the last three ints still
			// follow the name directly.
			ret = destBuf.writeUInt32((uint)(iDummy), appearBeginPos);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iUnlockLevel);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iStartID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iEndID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}


		/// <summary>
		/// Unlike pack, this sets usedSize even when unpack fails, so the caller can see how far
		/// reading got. Fields read before a failure have already been overwritten.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  unpack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if((null == buffer)||(buffer.GetLength(0) == 0)||(size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

			 tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}



		/// <summary>
		/// Reads the pack layout in the same order. Any field added to or moved in pack has to be
		/// mirrored here, in load and in visualize, or the two sides go out of step.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  unpack(
			ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(( 0 == cutVer ) || ( CURRVERSION < cutVer ))
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION  > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			ret = srcBuf.readInt32( ref iID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Length prefix that pack back-filled; it counts the name bytes plus the terminator.
			uint szName_Size = 0;
			ret = srcBuf.readUInt32(ref szName_Size);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// The prefix is checked against the bytes still left in the buffer before any name
			// bytes are copied.
			if(szName_Size > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// A size equal to the array length, 93 (92 characters plus the zero), is allowed; 94
			// or more is rejected, because readCString would write past szName.
			if ((int)szName_Size > szName.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// A size of 0 cannot even hold the terminator, so it is rejected before the terminator
			// check, which would otherwise index szName[-1] after the uint subtraction wrapped.
			if (1 > szName_Size)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			// Only szName_Size bytes are copied in, so bytes of szName beyond that index keep
			// their earlier contents. The checks below make sure the string ends before them.
			ret = srcBuf.readCString( ref szName,(int)szName_Size);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The last byte read must be zero, or the copied name has no terminator inside the
			// declared length.
			if (szName[szName_Size-1] !=0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// An embedded zero makes the string shorter than its prefix claims. For example, the 4
			// bytes "a\0b\0" give cstrlen 1, so szNameLen is 2, which does not match 4, and the
			// record is rejected as conflicting.
			int szNameLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName) + 1;
			if(szName_Size != szNameLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readInt32( ref iUnlockLevel);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iStartID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iEndID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}



		/// <summary>
		/// Same checks and usedSize handling as the unpack wrapper, but it runs the fixed-width
		/// load path.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  load(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if((null == buffer)||(buffer.GetLength(0) == 0)||(size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

			 tsf4g_tdr_csharp.TdrError.ErrorType ret = load( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}



		/// <summary>
		/// Fixed layout with no length prefix: iID, exactly 93 name bytes, then three int32 values,
		/// 4+93+12 = 109 bytes in all. The name bytes are not checked for a terminator the way
		/// unpack checks them.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  load(
			ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			// disableEndian is called on the source buffer before any field is read. unpack does
			// not call it, and this is the only difference in how the two paths read their int32
			// fields.
			srcBuf.disableEndian();			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(( 0 == cutVer ) || ( CURRVERSION < cutVer ))
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION  > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			ret = srcBuf.readInt32( ref iID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// A constant width instead of a prefix read from the data: every record in this layout
			// spends 93 bytes on the name, whatever its length.
			int szName_Size = 93;
			ret = srcBuf.readCString( ref szName, (int)szName_Size);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iUnlockLevel);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iStartID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iEndID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		
		/// <summary>
		/// A new TdrVisualBuf is used on each call, and its text is copied to buffer even when a
		/// field fails, so the caller can get partial output along with the error code.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  visualize(
			ref string buffer,
			int indent,
			char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}



		/// <summary>
		/// Appends one labelled line per field in declaration order, using the given indent and
		/// separator, and stops at the first failing print. The numbers use the "{0:d}" decimal
		/// format.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  visualize(
			ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
			int indent,
			char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iID]", "{0:d}",iID);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The name goes through printString rather than printVariable because it is a byte
			// array, not a number.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iUnlockLevel]", "{0:d}",iUnlockLevel);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iStartID]", "{0:d}",iStartID);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iEndID]", "{0:d}",iEndID);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// After the array and size checks it builds a read buffer only to pass it along; the
		/// result is always the code from the overload below.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  getSizeInfo(
			byte[] buffer,
			int size,
			ref uint sizeInfo)
		{
			if((buffer.GetLength(0) == 0)||(size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

			 tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo( srcBuf, ref sizeInfo);
			return ret;
		}


		
		/// <summary>
		/// Size info is not set up for this record: the method returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf and leaves sizeInfo unchanged.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  getSizeInfo(
			tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

	///<summary>
	///本地csv与bytes间读取接口（java版）
	///db中相应表名:CheerupBonus
	///</summary>

	public class CheerupBonus : tsf4g_csharp_interface
	{	///<summary>
		///组ID
		///数据表中的字段名称为:GroupID
		///</summary>
		public int iGroupID;	///<summary>
		///奖励1产出概率
		///数据表中的字段名称为:Res1Prod
		///</summary>
		public int iRes1Prod;	///<summary>
		///奖励1ID
		///数据表中的字段名称为:Res1ID
		///</summary>
		public int iRes1ID;	///<summary>
		///奖励1数量
		///数据表中的字段名称为:Res1Num
		///</summary>
		public int iRes1Num;	///<summary>
		///奖励2产出概率
		///数据表中的字段名称为:Res2Prod
		///</summary>
		public int iRes2Prod;	///<summary>
		///奖励2ID
		///数据表中的字段名称为:Res2ID
		///</summary>
		public int iRes2ID;	///<summary>
		///奖励2数量
		///数据表中的字段名称为:Res2Num
		///</summary>
		public int iRes2Num;	///<summary>
		///奖励3产出概率
		///数据表中的字段名称为:Res3Prod
		///</summary>
		public int iRes3Prod;	///<summary>
		///奖励3ID
		///数据表中的字段名称为:Res3ID
		///</summary>
		public int iRes3ID;	///<summary>
		///奖励3数量
		///数据表中的字段名称为:Res3Num
		///</summary>
		public int iRes3Num;	///<summary>
		///奖励4产出概率
		///数据表中的字段名称为:Res4Prod
		///</summary>
		public int iRes4Prod;	///<summary>
		///奖励4ID
		///数据表中的字段名称为:Res4ID
		///</summary>
		public int iRes4ID;	///<summary>
		///奖励4数量
		///数据表中的字段名称为:Res4Num
		///</summary>
		public int iRes4Num;	///<summary>
		///奖励5产出概率
		///数据表中的字段名称为:Res5Prod
		///</summary>
		public int iRes5Prod;	///<summary>
		///奖励5ID
		///数据表中的字段名称为:Res5ID
		///</summary>
		public int iRes5ID;	///<summary>
		///奖励5数量
		///数据表中的字段名称为:Res5Num
		///</summary>
		public int iRes5Num;

		
		/// <summary>
		/// All sixteen fields are plain ints, so there is no array to allocate, and a new instance
		/// starts with every field at 0.
		/// </summary>
		public CheerupBonus()
		{	
			
		}

		
		/// <summary>
		/// Same clamping as the chapter record: with both constants at 1, any cutVer becomes 1 and
		/// the too-small branch is unreachable.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Always returns success and leaves every field as it is.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  construct()
		{
			  tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		
		/// <summary>
		/// buffer and usedSize are written back only on success; after a successful pack usedSize
		/// is 64 for this record.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  pack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if((null == buffer)||(buffer.GetLength(0) == 0)||(size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}



		/// <summary>
		/// Writes sixteen int32 values, 64 bytes: iGroupID first, then for slots 1 to 5 the triple
		/// of probability, ID and count. No length prefix or padding is added, so the byte offsets
		/// are fixed, and slot 3's ID, for example, starts at byte 4 + 2*12 + 4 = 32.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
			ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(( 0 == cutVer ) || ( CURRVERSION < cutVer ))
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION  > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			ret = destBuf.writeInt32(iGroupID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes1Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes1ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes1Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes2Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes2ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes2Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes3Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes3ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes3Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes4Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes4ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes4Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes5Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes5ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iRes5Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}


		/// <summary>
		/// usedSize reflects how far reading got, even when unpack fails partway; fields read
		/// before the failure keep their new values.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  unpack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if((null == buffer)||(buffer.GetLength(0) == 0)||(size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

			 tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}



		/// <summary>
		/// Reads the sixteen ints in exactly the order pack wrote them, group first and then each
		/// slot's probability, ID and count. A short buffer fails at the first int that does not
		/// fit.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  unpack(
			ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(( 0 == cutVer ) || ( CURRVERSION < cutVer ))
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION  > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			ret = srcBuf.readInt32( ref iGroupID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes1Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes1ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes1Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes2Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes2ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes2Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes3Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes3ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes3Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes4Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes4ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes4Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes5Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes5ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes5Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}



		/// <summary>
		/// Same checks as the unpack wrapper; only the delegate differs.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  load(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if((null == buffer)||(buffer.GetLength(0) == 0)||(size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

			 tsf4g_tdr_csharp.TdrError.ErrorType ret = load( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}



		/// <summary>
		/// The field sequence is identical to unpack. The only difference is the disableEndian call
		/// on the source buffer before the first read, so data written by pack is meant for unpack,
		/// not for this path.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  load(
			ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			srcBuf.disableEndian();			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(( 0 == cutVer ) || ( CURRVERSION < cutVer ))
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION  > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			ret = srcBuf.readInt32( ref iGroupID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes1Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes1ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes1Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes2Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes2ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes2Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes3Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes3ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes3Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes4Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes4ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes4Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes5Prod);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes5ID);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readInt32( ref iRes5Num);
			if(ret!= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		
		/// <summary>
		/// Builds a fresh TdrVisualBuf and copies its text to buffer whatever code comes back.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  visualize(
			ref string buffer,
			int indent,
			char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}



		/// <summary>
		/// Prints the group ID and then all fifteen reward fields with their labels, in the same
		/// order as pack. The first failing print ends the method with that error.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  visualize(
			ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
			int indent,
			char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iGroupID]", "{0:d}",iGroupID);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes1Prod]", "{0:d}",iRes1Prod);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes1ID]", "{0:d}",iRes1ID);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes1Num]", "{0:d}",iRes1Num);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes2Prod]", "{0:d}",iRes2Prod);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes2ID]", "{0:d}",iRes2ID);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes2Num]", "{0:d}",iRes2Num);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes3Prod]", "{0:d}",iRes3Prod);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes3ID]", "{0:d}",iRes3ID);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes3Num]", "{0:d}",iRes3Num);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes4Prod]", "{0:d}",iRes4Prod);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes4ID]", "{0:d}",iRes4ID);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes4Num]", "{0:d}",iRes4Num);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes5Prod]", "{0:d}",iRes5Prod);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes5ID]", "{0:d}",iRes5ID);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRes5Num]", "{0:d}",iRes5Num);
			if(ret !=  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Checks the array and size, wraps them in a read buffer and returns the overload's
		/// result, which is always the not-set code.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  getSizeInfo(
			byte[] buffer,
			int size,
			ref uint sizeInfo)
		{
			if((buffer.GetLength(0) == 0)||(size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

			 tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo( srcBuf, ref sizeInfo);
			return ret;
		}


		
		/// <summary>
		/// As in the chapter record, this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never
		/// assigns sizeInfo.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType  getSizeInfo(
			tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
