/*
 * Defines two fixed-layout records that are serialized through the tsf4g TDR library: Param holds
 * an index and a value, and ParamConfig holds an index, a default value and a single byte. In both
 * classes, the byte-array overloads of pack, unpack, load, visualize and getSizeInfo check or
 * create a TDR buffer and then hand off to the buffer-based overloads. Those overloads normalize
 * cutVer and then write or read the fields in declaration order, stopping at the first error code.
 * unpack and load read the same layout, but load first calls disableEndian on the read buffer.
 */
namespace RESINFO
{
	 /// <summary>
	 /// Each value sits on the wire as two 32-bit integers, iIndex followed by iValue, so a packed
	 /// Param is 8 bytes.
	 /// </summary>
	 public class Param : tsf4g_csharp_interface
	 {

		 public int iIndex;
		 public int iValue;

		 /// <summary>
		 /// Both constants are 1, so every accepted cutVer ends up as 1 and the field list has no
		 /// version-dependent parts.
		 /// </summary>
		 public static readonly uint  BASEVERSION = 1;
		 public static readonly uint  CURRVERSION = 1;

		 /// <summary>
		 /// Does no setup and always reports TDR_NO_ERROR, so the fields keep their C# defaults of
		 /// 0 until they are unpacked or assigned.
		 /// </summary>
		 public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		 {
			 tsf4g_tdr_csharp.TdrError.ErrorType     iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			 return iRet;
		 }
		 public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		 {
			 // Rejects a null or empty array and a size larger than the array. A size smaller than
			 // the array is accepted and limits the area the write buffer may use.
			 if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
				 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			 }
			 tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			 tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			 {
				 // The caller's buffer and usedSize change only on success, so after a failed pack
				 // usedSize still holds whatever the caller passed in.
				 buffer = destBuf.getBeginPtr();
				 usedSize = destBuf.getUsedSize();
			 }
			 return iRet;
		 }
		 public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		 {
			 tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			 // Both 0 and any value above CURRVERSION map to CURRVERSION. For example, 0 becomes
			 // 1, 7 becomes 1 and 1 stays 1.
			 if (0 == cutVer || CURRVERSION < cutVer)
			 { cutVer = CURRVERSION; }

			 // Since cutVer is at least 1 after normalization and BASEVERSION is 1, this return
			 // only applies if BASEVERSION is raised above a requested version.
			 if (BASEVERSION > cutVer)
			 { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }

			 // The write order here must match the read order in unpack and load. Swapping the two
			 // writes would make readers put iValue into iIndex.
			 iRet = destBuf.writeInt32(iIndex);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 iRet = destBuf.writeInt32(iValue);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 return iRet;
		 }

		 public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		 {
			 if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
				 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			 }
			 tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			 tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			 
			 // usedSize is assigned even when iRet is an error, so callers must check iRet before
			 // trusting the fields or the count.
			 usedSize = srcBuf.getUsedSize();

			 return iRet;
		 }
		 public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		 {
			 tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			 if( 0 == cutVer || CURRVERSION < cutVer )
			 { cutVer = CURRVERSION; }

			 if( BASEVERSION > cutVer )
			 { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }

			 // If the second read fails, iIndex has already been overwritten, which leaves the
			 // object holding a mix of new and old values.
			 iRet = srcBuf.readInt32(ref iIndex);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 iRet = srcBuf.readInt32(ref iValue);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 return iRet;
		 }
	 
	     public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	     {
		     if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		     {
			     return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		     }

		     tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		

		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

		     usedSize = srcBuf.getUsedSize();

		     return iRet;
		     

	     }

	     public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	     {
		    // This call is the only difference from unpack, and it is made on the caller's buffer
		    // before any read. Nothing here switches it back, so the setting stays on srcBuf after
		    // the method returns.
		    srcBuf.disableEndian();

		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		     if (0 == cutVer || CURRVERSION < cutVer)
		     { cutVer = CURRVERSION; }

		     if (BASEVERSION > cutVer)
		     { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }

		     iRet = srcBuf.readInt32(ref iIndex);
		     if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
			     return iRet;
		     }
		     iRet = srcBuf.readInt32(ref iValue);
		     if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
			     return iRet;
		     }
		     return iRet;
	     }

	     
	
		 /// <summary>
		 /// The string is replaced with the buffer's text even when a field fails to print, so it
		 /// may hold only the fields printed before the error.
		 /// </summary>
		 public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		 {
			 tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

			 tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

			 buffer = destBuf.getVisualBuf();

			 return iRet;
		 }
		 public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		 {
			 tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			 // Each field is printed with its bracketed name as the label and "{0:d}" as the
			 // format, which renders the integer in decimal. The next field is skipped if this
			 // call fails.
			 iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIndex]", "{0:d}", this.iIndex);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", this.iValue);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 return iRet;
		 }

	     public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	     {
		     // This uses the same size check as the other wrappers, but the result always comes
		     // from the buffer-based overload below.
		     if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		     {
			     return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		     }

		     tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

		     return iRet;
	     }

	     public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf
		     , ref uint sizeInfo)
	     {
		     // Returns this error without reading srcBuf, so sizeInfo is never written and every
		     // getSizeInfo call on Param fails.
		     return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	     }
	 }
	 
	
} 	 
namespace RESINFO
{
	 /// <summary>
	 /// Uses the same pattern as Param, with a third field. The wire layout is iIndex and
	 /// iDefaultValue as 32-bit integers followed by bAddtive as one unsigned byte, 4 + 4 + 1 = 9
	 /// bytes.
	 /// </summary>
	 public class ParamConfig : tsf4g_csharp_interface
	 {

		 public int iIndex;
		 public int iDefaultValue;
		 /// <summary>
		 /// Stored as a byte and written with writeUInt8, so its range is 0 to 255.
		 /// </summary>
		 public byte bAddtive;

		 public static readonly uint  BASEVERSION = 1;
		 public static readonly uint  CURRVERSION = 1;

		 public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		 {
			 tsf4g_tdr_csharp.TdrError.ErrorType     iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			 return iRet;
		 }
		 public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		 {
			 // Rejects a null or empty array and a size larger than the array; a smaller size caps
			 // the write area.
			 if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
				 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			 }
			 tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			 tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			 {
				 // Hands back the buffer and the byte count only when all three fields were
				 // written; on failure neither is touched.
				 buffer = destBuf.getBeginPtr();
				 usedSize = destBuf.getUsedSize();
			 }
			 return iRet;
		 }
		 public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		 {
			 tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			 // Normalizes cutVer the same way Param does: 0 or anything above 1 becomes 1.
			 if (0 == cutVer || CURRVERSION < cutVer)
			 { cutVer = CURRVERSION; }

			 if (BASEVERSION > cutVer)
			 { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }

			 // This order must stay identical to unpack and load; the single byte is last, so a
			 // 9-byte buffer is needed to pack all fields.
			 iRet = destBuf.writeInt32(iIndex);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 iRet = destBuf.writeInt32(iDefaultValue);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 iRet = destBuf.writeUInt8(bAddtive);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 return iRet;
		 }

		 public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		 {
			 if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
				 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			 }
			 tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			 tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			 
			 // Set regardless of iRet; after a failure, fields read before the error already hold
			 // new values.
			 usedSize = srcBuf.getUsedSize();

			 return iRet;
		 }
		 public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		 {
			 tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			 if( 0 == cutVer || CURRVERSION < cutVer )
			 { cutVer = CURRVERSION; }

			 if( BASEVERSION > cutVer )
			 { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }

			 iRet = srcBuf.readInt32(ref iIndex);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 iRet = srcBuf.readInt32(ref iDefaultValue);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 // Reads exactly one byte. A source that supplies only 8 bytes fails here with iIndex
			 // and iDefaultValue already replaced.
			 iRet = srcBuf.readUInt8(ref bAddtive);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 return iRet;
		 }
	 
	     public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	     {
		     if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		     {
			     return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		     }

		     tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		

		     // Delegates to the buffer-based load, which calls disableEndian on this newly created
		     // buffer before reading.
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

		     usedSize = srcBuf.getUsedSize();

		     return iRet;
		     

	     }

	     public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	     {
		    // Called before the version check, so the buffer's endian setting changes even when
		    // the call goes on to fail.
		    srcBuf.disableEndian();

		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		     if (0 == cutVer || CURRVERSION < cutVer)
		     { cutVer = CURRVERSION; }

		     if (BASEVERSION > cutVer)
		     { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }

		     iRet = srcBuf.readInt32(ref iIndex);
		     if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
			     return iRet;
		     }
		     iRet = srcBuf.readInt32(ref iDefaultValue);
		     if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
			     return iRet;
		     }
		     iRet = srcBuf.readUInt8(ref bAddtive);
		     if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
			     return iRet;
		     }
		     return iRet;
	     }

	     
	
		 public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		 {
			 tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

			 tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

			 // Returns whatever text was printed, including partial text when iRet reports an
			 // error.
			 buffer = destBuf.getVisualBuf();

			 return iRet;
		 }
		 public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		 {
			 tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			 iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIndex]", "{0:d}", this.iIndex);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDefaultValue]", "{0:d}", this.iDefaultValue);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 // The byte is widened and printed with "{0:d}", so a value of 3 appears as 3 rather
			 // than as a character.
			 iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAddtive]", "{0:d}", this.bAddtive);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
				 return iRet;
			 }
			 return iRet;
		 }

	     public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	     {
		     // If the bounds check passes, the outcome is still the fixed error from the overload
		     // below.
		     if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		     {
			     return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		     }

		     tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

		     return iRet;
	     }

	     public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf
		     , ref uint sizeInfo)
	     {
		     // Always reports that size info is not set and leaves sizeInfo unchanged, so callers
		     // need another way to learn the record length, such as the 9 bytes this record
		     // writes.
		     return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	     }
	 }
	 
	
} 	 
