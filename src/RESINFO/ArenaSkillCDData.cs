/*
 * Serializes one record of an int32 iId and a float fCd through the TDR buffer classes. pack
 * writes iId then fCd, unpack reads them back in that order, and load reads the same order after
 * calling disableEndian on the read buffer. Each byte-array overload checks its arguments, wraps
 * the caller's array in a buffer object, calls the buffer overload and reports the bytes used as
 * usedSize. Each field step returns the first status that is not TDR_NO_ERROR and stops, so a
 * failed unpack can leave iId already replaced. visualize turns both fields into text, and
 * getSizeInfo yields no size.
 */
using System;

namespace RESINFO
{
	public class ArenaSkillCDData: tsf4g_csharp_interface 
	{
		public 		Int32		iId;
		public 		float		fCd;
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; both are
		/// 1 here.
		/// </summary>
		public		static readonly uint BASEVERSION = (uint)1;
		public		static readonly uint CURRVERSION = (uint)1;
		/// <summary>
		/// There is nothing to set up: this returns success and leaves both fields as they are.
		/// </summary>
		public		tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;		
			return ret;
		}
		public		tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array, before any buffer
			// is built.
			if(buffer==null || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR==ret)
			{
				// buffer and usedSize are updated only on success; after a failure usedSize keeps
				// the caller's value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
		
			return ret;
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType	pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
			// A cutVer of 0, or one above CURRVERSION, means the current version: for example, 0
			// and 7 both become 1.
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}	
			if(BASEVERSION>cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			// The field order must stay the same in unpack and load: iId first, then fCd.
			ret = destBuf.writeInt32(iId);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = destBuf.writeFloat(fCd);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			return ret; 
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer==null || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, so it shows how far reading got before the
			// error.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}	
			if(BASEVERSION>cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			ret = srcBuf.readInt32(ref iId);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = srcBuf.readFloat(ref fCd);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			return ret; 
		}
		public		tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer==null || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// This is the only step that differs from unpack: the buffer's endian handling is
			// switched off before the same two reads.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}	
			if(BASEVERSION>cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			ret = srcBuf.readInt32(ref iId);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = srcBuf.readFloat(ref fCd);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			return ret; 
		}
		public		tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
			// The text is handed back even when formatting stopped early with an error status.
			buffer = destBuf.getVisualBuf();
			return ret;
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iId]","{0:d}",iId);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fCd]","{0:g}",fCd);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			return ret; 
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0==(buffer.GetLength(0)) || (size>buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
		
			return ret;
		}
	
		/// <summary>
		/// Returns the not-set status without reading anything, so sizeInfo is left as the caller
		/// passed it.
		/// </summary>
		public		tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
		
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		}
	
	};
}
