/*
 * Holds one guide tip record of four ints and four fixed-capacity byte strings, and moves it
 * between the object and byte buffers through the tsf4g_tdr_csharp readers and writers. Each
 * byte[] wrapper checks the buffer, builds a TdrWriteBuf or TdrReadBuf over it and hands off to
 * the overload that takes the reader or writer, which does the field work. pack and unpack share
 * one layout: the fields in declaration order, each string as a 4-byte length followed by its
 * bytes and a zero terminator. load reads the same field order but takes strings at fixed width,
 * and visualize prints the fields in that order. Every step returns the first error it meets.
 */
using System;
using System.Runtime.InteropServices;

namespace RESINFO 
{
		/// <summary>
		/// Sequential layout with Pack=1, plus the ByValArray sizes on the string fields, lets the
		/// marshaler treat the object as a flat block with no padding. The arrays allocated in the
		/// constructor must keep those lengths.
		/// </summary>
		[ StructLayout(LayoutKind.Sequential,Pack=1,CharSet=CharSet.Ansi)]
	public class GuideTip : tsf4g_csharp_interface
	{
	
	    /// <summary>
	    /// Allocates each string array at its declared capacity: 93, 2048, 93 and 93 bytes. unpack
	    /// rejects any length prefix longer than the array, and pack checks against the same
	    /// literal sizes, so replacing an array with one of another length changes what will be
	    /// accepted.
	    /// </summary>
	    public GuideTip()
	   	{
			szFuncitonName = new byte[(93)];
			szFuncitonDesc = new byte[(2048)];
			szUnlockDesc = new byte[(93)];
			szIcon = new byte[(93)];
	   	}
	
		/// <summary>
		/// Layout version bounds used to clamp cutVer. With both at 1, every cutVer a caller passes
		/// ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	   	/// <summary>
	   	/// Has no setup to do and always reports TDR_NO_ERROR.
	   	/// </summary>
	   	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	   	{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
	   	}
	
	
		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before any writing.
		/// buffer and usedSize are updated only when packing succeeds; on failure the caller's
		/// values are left as they were.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
	   	{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
				  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			   // Takes back the writer's underlying array, so the caller's reference follows
			   // whatever array the writer ended up using.
			   buffer = destBuf.getBeginPtr();
			   usedSize = destBuf.getUsedSize();
			}
			return iRet;
	   	}
	
	   	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, System.UInt32 cutVer)
	   	{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one newer than CURRVERSION, means current. For example, 0 and 7
			// both become 1, and 1 stays 1.
			if(0==cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	
			// Only a clamped version below BASEVERSION is refused; with both constants at 1 this
			// branch is not reached.
			if(BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			iRet = destBuf.writeInt32(iGroupID); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
	
			iRet = destBuf.writeInt32(iIndexID); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
	
			// Each string goes out length-first. The code remembers where the 4-byte length
			// belongs, reserves it, writes the bytes, then writes the real count back at the saved
			// position once it is known.
			int szFuncitonNameLenRefPos = destBuf.getUsedSize(); 
			iRet = destBuf.reserve(4);	
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
			int szFuncitonNamePos = destBuf.getUsedSize(); 
			// A string length of 93 or more is refused, which leaves room for the terminator
			// inside the 93-byte field, so at most 92 content bytes are sent.
			int tdrLenszFuncitonName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFuncitonName); 
			if(tdrLenszFuncitonName >= 93) 
			{ 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			} 
			iRet = destBuf.writeCString(szFuncitonName, tdrLenszFuncitonName); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
			// The terminator is written explicitly because only the content bytes, not the zero
			// after them, are passed to writeCString.
			iRet = destBuf.writeUInt8(0); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
			// The stored count includes the terminator. A name of "abc" writes 3 bytes plus the
			// zero, so 4 goes into the reserved slot.
			int szFuncitonName_count = destBuf.getUsedSize() - szFuncitonNamePos; 
			iRet = destBuf.writeUInt32((System.UInt32)szFuncitonName_count, szFuncitonNameLenRefPos); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
	
			iRet = destBuf.writeInt32(iModeID); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
	
			int szFuncitonDescLenRefPos = destBuf.getUsedSize(); 
			iRet = destBuf.reserve(4);	
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
			int szFuncitonDescPos = destBuf.getUsedSize(); 
			int tdrLenszFuncitonDesc = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFuncitonDesc); 
			// Same scheme with the 2048-byte limit: at most 2047 content bytes, so the stored
			// count is at most 2048.
			if(tdrLenszFuncitonDesc >= 2048) 
			{ 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			} 
			iRet = destBuf.writeCString(szFuncitonDesc, tdrLenszFuncitonDesc); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
			iRet = destBuf.writeUInt8(0); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
			int szFuncitonDesc_count = destBuf.getUsedSize() - szFuncitonDescPos; 
			iRet = destBuf.writeUInt32((System.UInt32)szFuncitonDesc_count, szFuncitonDescLenRefPos); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
	
			// Same length-prefixed pattern as szFuncitonName, with the 93-byte limit.
			int szUnlockDescLenRefPos = destBuf.getUsedSize(); 
			iRet = destBuf.reserve(4);	
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
			int szUnlockDescPos = destBuf.getUsedSize(); 
			int tdrLenszUnlockDesc = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szUnlockDesc); 
			if(tdrLenszUnlockDesc >= 93) 
			{ 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			} 
			iRet = destBuf.writeCString(szUnlockDesc, tdrLenszUnlockDesc); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
			iRet = destBuf.writeUInt8(0); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
			int szUnlockDesc_count = destBuf.getUsedSize() - szUnlockDescPos; 
			iRet = destBuf.writeUInt32((System.UInt32)szUnlockDesc_count, szUnlockDescLenRefPos); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
	
			iRet = destBuf.writeInt32(iGuideID); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
	
			// Last string, using the same reserve, write and backfill sequence with the 93-byte
			// limit.
			int szIconLenRefPos = destBuf.getUsedSize(); 
			iRet = destBuf.reserve(4);	
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
			int szIconPos = destBuf.getUsedSize(); 
			int tdrLenszIcon = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon); 
			if(tdrLenszIcon >= 93) 
			{ 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			} 
			iRet = destBuf.writeCString(szIcon, tdrLenszIcon); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
			iRet = destBuf.writeUInt8(0); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
			int szIcon_count = destBuf.getUsedSize() - szIconPos; 
			iRet = destBuf.writeUInt32((System.UInt32)szIcon_count, szIconLenRefPos); 
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				return iRet; 
			} 
	
			return iRet;
	   }
	
	   /// <summary>
	   /// Unlike pack, usedSize is set even when unpacking fails, reporting how far the reader got
	   /// before the error.
	   /// </summary>
	   public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	   {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
	   }
	
	
	   /// <summary>
	   /// Reads the fields in exactly the order pack writes them. Fields read before an error keep
	   /// their new values, so a failed unpack can leave the object partly overwritten.
	   /// </summary>
	   public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,System.UInt32 cutVer)
	   {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(0==cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	
			if (BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			iRet = srcBuf.readInt32(ref iGroupID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
	
			iRet = srcBuf.readInt32(ref iIndexID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
	
			// Each string's 4-byte length is checked before any content is read. It must fit in
			// the bytes left, fit in the target array, and be at least 1, because even an empty
			// string carries its terminator.
			System.UInt32 szFuncitonNameLen = 0;
			iRet = srcBuf.readUInt32(ref szFuncitonNameLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
			else if( szFuncitonNameLen > srcBuf.getLeftSize() ) 
			{ 
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
			} 
			else if ((int)szFuncitonNameLen > szFuncitonName.GetLength(0))
			{
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > szFuncitonNameLen)
			{
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szFuncitonName,(int)szFuncitonNameLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
			else if (szFuncitonName[(int)szFuncitonNameLen-1] != '\0')
			{
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Also requires that no earlier zero appears. For a prefix of 4, "abc\0" gives 3 + 1 =
			// 4 and passes, while "ab\0\0" gives 2 + 1 = 3 and is rejected as a conflict.
			int strlenszFuncitonName = (int)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFuncitonName) + 1;
			if( szFuncitonNameLen != strlenszFuncitonName) 
			{ 
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			} 
	
			iRet = srcBuf.readInt32(ref iModeID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
	
			// Same checks as for szFuncitonName, but against the 2048-byte array.
			System.UInt32 szFuncitonDescLen = 0;
			iRet = srcBuf.readUInt32(ref szFuncitonDescLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
			else if( szFuncitonDescLen > srcBuf.getLeftSize() ) 
			{ 
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
			} 
			else if ((int)szFuncitonDescLen > szFuncitonDesc.GetLength(0))
			{
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > szFuncitonDescLen)
			{
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szFuncitonDesc,(int)szFuncitonDescLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
			else if (szFuncitonDesc[(int)szFuncitonDescLen-1] != '\0')
			{
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int strlenszFuncitonDesc = (int)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFuncitonDesc) + 1;
			if( szFuncitonDescLen != strlenszFuncitonDesc) 
			{ 
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			} 
	
			System.UInt32 szUnlockDescLen = 0;
			iRet = srcBuf.readUInt32(ref szUnlockDescLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
			else if( szUnlockDescLen > srcBuf.getLeftSize() ) 
			{ 
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
			} 
			else if ((int)szUnlockDescLen > szUnlockDesc.GetLength(0))
			{
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > szUnlockDescLen)
			{
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szUnlockDesc,(int)szUnlockDescLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
			else if (szUnlockDesc[(int)szUnlockDescLen-1] != '\0')
			{
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int strlenszUnlockDesc = (int)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szUnlockDesc) + 1;
			if( szUnlockDescLen != strlenszUnlockDesc) 
			{ 
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			} 
	
			iRet = srcBuf.readInt32(ref iGuideID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
	
			// Same checks again for the final string, against its 93-byte array.
			System.UInt32 szIconLen = 0;
			iRet = srcBuf.readUInt32(ref szIconLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
			else if( szIconLen > srcBuf.getLeftSize() ) 
			{ 
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
			} 
			else if ((int)szIconLen > szIcon.GetLength(0))
			{
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			else if (1 > szIconLen)
			{
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szIcon,(int)szIconLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
			else if (szIcon[(int)szIconLen-1] != '\0')
			{
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int strlenszIcon = (int)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon) + 1;
			if( szIconLen != strlenszIcon) 
			{ 
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			} 
	
			return iRet;
	   }
	
	   /// <summary>
	   /// Same buffer checks as pack. usedSize reflects the bytes consumed whether or not load
	   /// succeeds.
	   /// </summary>
	   public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	   {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{   
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf	srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
			usedSize = srcBuf.getUsedSize();
	   		return iRet;
	   }
	
	   /// <summary>
	   /// Reads the same field order as unpack, with two differences. It calls disableEndian on the
	   /// caller's reader before reading, and it takes each string using its full declared size (93
	   /// or 2048) as the length, rather than a prefix. None of unpack's terminator or
	   /// length-agreement checks are made.
	   /// </summary>
	   public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer )
	   {
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(0==cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
			if(BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32(ref iGroupID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			ret = srcBuf.readInt32(ref iIndexID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			// The full field width is passed as the length to read, not a count taken from the
			// input.
			int pszFuncitonNameSize = 93;
			ret = srcBuf.readCString(ref szFuncitonName, pszFuncitonNameSize);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			ret = srcBuf.readInt32(ref iModeID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			int pszFuncitonDescSize = 2048;
			ret = srcBuf.readCString(ref szFuncitonDesc, pszFuncitonDescSize);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			int pszUnlockDescSize = 93;
			ret = srcBuf.readCString(ref szUnlockDesc, pszUnlockDescSize);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			ret = srcBuf.readInt32(ref iGuideID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			int pszIconSize = 93;
			ret = srcBuf.readCString(ref szIcon, pszIconSize);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			return ret;
	   }
	
	
		/// <summary>
		/// Renders into a fresh TdrVisualBuf and hands back its text. buffer is assigned even when
		/// a field fails to print, so it may hold a partial listing.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( 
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
		/// Prints each field under its bracketed name in wire order, ints with the decimal "{0:d}"
		/// format and byte strings through printString, stopping at the first error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( 
			ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
			int indent,
			char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupID]", "{0:d}", new object[]{iGroupID});
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIndexID]", "{0:d}", new object[]{iIndexID});
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szFuncitonName]", szFuncitonName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModeID]", "{0:d}", new object[]{iModeID});
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szFuncitonDesc]", szFuncitonDesc);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szUnlockDesc]", szUnlockDesc);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGuideID]", "{0:d}", new object[]{iGuideID});
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{ 
				return ret; 
			} 
	
			return ret;
		}
	
	   /// <summary>
	   /// Wraps the bytes in a reader and delegates; the result is whatever the overload below
	   /// returns.
	   /// </summary>
	   public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref System.UInt32 sizeInfo)
	   {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
	   }
	
	   /// <summary>
	   /// No size field is defined for this record, so this always returns
	   /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	   /// </summary>
	   public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref System.UInt32 sizeInfo)
	   {
	   		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	   }
	   
	   	public int iGroupID;	/* 指引组组号 */
		public int iIndexID;	/* 指引组内的顺序 */
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=(93))]
		public byte[] szFuncitonName;	/* 功能名称 */
		public int iModeID;	/* 功能开放ID */
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=(2048))]
		public byte[] szFuncitonDesc;	/* 功能简述 */
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=(93))]
		public byte[] szUnlockDesc;	/* 功能解锁描述 */
		public int iGuideID;	/* 指引功能ID */
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=(93))]
		public byte[] szIcon;	/* 对应的指引图片 */
	}
}
