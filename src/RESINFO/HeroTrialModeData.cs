/*
 * Holds one record, an integer mode ID and two NUL-terminated byte strings, and moves it between
 * that form and TDR buffers. The byte-array overloads of pack, unpack, load and getSizeInfo check
 * the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads
 * that do the field work. pack and unpack share one layout: the ID, then each string preceded by a
 * 4-byte length that counts its terminator. load reads a second layout in which each string is a
 * fixed 93-byte field with no length. visualize renders the three fields as indented text.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO 
{
	public class HeroTrialModeData : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both strings get 93 bytes, the capacity that pack, unpack and load all test against;
		/// unpack and load fill these same arrays in place.
		/// </summary>
		public HeroTrialModeData()
		{
			szLevelDesc = new byte[93];
			szSuggestHero = new byte[93];
		}
		/// <summary>
		/// Every pack, unpack and load overload clamps cutVer against these bounds; with both at 1,
		/// any requested cutVer ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iModeID;
		public byte[] szLevelDesc;
		public byte[] szSuggestHero;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// The caller's array and usedSize are replaced only when packing succeeds, so after an
		/// error they keep their earlier values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
    	}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the current version, and newer requests are lowered to it, so 0
			// and 5 both become 1.
			if (0 == cutVer || HeroTrialModeData.CURRVERSION < cutVer) cutVer = HeroTrialModeData.CURRVERSION;
			if (HeroTrialModeData.BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = destBuf.writeInt32(this.iModeID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			//计算变长数组szLevelDesc大小而预留的位置信息
			int posszLevelDesc = destBuf.getUsedSize();
			// Leaves a 4-byte gap for the string's length, which is only known after the string is
			// written and is filled in at posszLevelDesc.
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			//当前指向变长数组szLevelDesc的偏移
			int countszLevelDesc = destBuf.getUsedSize();
			int lenszLevelDesc = TdrTypeUtil.cstrlen(this.szLevelDesc);
			// The string and its terminator must fit the 93-byte field, so at most 92 characters
			// are accepted.
			if (lenszLevelDesc >= 93) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

			iRet = destBuf.writeCString(this.szLevelDesc, lenszLevelDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			// The terminator is written on its own and is counted in the length stored below.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

			// For "abc", 3 bytes plus the 0 were written after the gap, so 4 is stored in the
			// reserved slot.
			int sizeinfoszLevelDesc = destBuf.getUsedSize() - countszLevelDesc;
			iRet = destBuf.writeUInt32((uint) sizeinfoszLevelDesc, posszLevelDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			//计算变长数组szSuggestHero大小而预留的位置信息
			int posszSuggestHero = destBuf.getUsedSize();
			// The second string uses the same reserve, write, then patch scheme.
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			//当前指向变长数组szSuggestHero的偏移
			int countszSuggestHero = destBuf.getUsedSize();
			int lenszSuggestHero = TdrTypeUtil.cstrlen(this.szSuggestHero);
			if (lenszSuggestHero >= 93) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

			iRet = destBuf.writeCString(this.szSuggestHero, lenszSuggestHero);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

			int sizeinfoszSuggestHero = destBuf.getUsedSize() - countszSuggestHero;
			iRet = destBuf.writeUInt32((uint) sizeinfoszSuggestHero, posszSuggestHero);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

			return iRet;
		}

		/// <summary>
		/// Unlike pack, usedSize is set whether or not unpacking succeeds, so it shows how far
		/// reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
    	}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || HeroTrialModeData.CURRVERSION < cutVer) cutVer = HeroTrialModeData.CURRVERSION;
			if (HeroTrialModeData.BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readInt32(ref this.iModeID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			uint countszLevelDesc = 0;
			iRet = srcBuf.readUInt32(ref countszLevelDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			// The stored length must fit the bytes left, fit the 93-byte array, and be at least 1
			// to hold the terminator, checked in that order.
			if ((long)countszLevelDesc > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if ((int)countszLevelDesc > this.szLevelDesc.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > countszLevelDesc) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			iRet = srcBuf.readCString(ref this.szLevelDesc, (int) countszLevelDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			// The last byte read must be 0 and no earlier byte may be; a count of 4 accepts
			// "abc\0", but "ab\0\0" gives cstrlen 2, and 3 differs from 4.
			if (0 != this.szLevelDesc[countszLevelDesc - 1]) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			int _sizeszLevelDesc = TdrTypeUtil.cstrlen(this.szLevelDesc);
			if (countszLevelDesc != (_sizeszLevelDesc + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

			uint countszSuggestHero = 0;
			// The second string goes through the same length, capacity and terminator checks as
			// the first.
			iRet = srcBuf.readUInt32(ref countszSuggestHero);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			if ((long)countszSuggestHero > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if ((int)countszSuggestHero > this.szSuggestHero.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > countszSuggestHero) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			iRet = srcBuf.readCString(ref this.szSuggestHero, (int) countszSuggestHero);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			if (0 != this.szSuggestHero[countszSuggestHero - 1]) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			int _sizeszSuggestHero = TdrTypeUtil.cstrlen(this.szSuggestHero);
			if (countszSuggestHero != (_sizeszSuggestHero + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
    	}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load reads a separate layout from unpack: no length prefixes, just the ID followed
			// by two fixed-size string fields.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || HeroTrialModeData.CURRVERSION < cutVer) cutVer = HeroTrialModeData.CURRVERSION;
			if (HeroTrialModeData.BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readInt32(ref this.iModeID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			// Each string consumes all 93 bytes whatever it holds, and no terminator check is
			// made.
			int countszLevelDesc = 93;
			iRet = srcBuf.readCString(ref this.szLevelDesc, countszLevelDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			int countszSuggestHero = 93;
			iRet = srcBuf.readCString(ref this.szSuggestHero, countszSuggestHero);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

			return iRet;
		}

		/// <summary>
		/// buffer receives whatever text was built, even when a field fails to print.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
	   	}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			  
			// Fields print in declaration order, and the first failure stops output, so later
			// fields are left out.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModeID]", "{0:d}", new object[]{this.iModeID});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLevelDesc]", this.szLevelDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSuggestHero]", this.szSuggestHero);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			  
			return iRet;
		}
		
		/// <summary>
		/// A bad array or size returns TDR_ERR_INVALID_BUFFER_PARAMETER before the fixed reply of
		/// the buffer overload is reached.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			//tdr_ext中没有指明确定长度的宏定义
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
