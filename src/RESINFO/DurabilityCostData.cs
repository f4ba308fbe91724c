/*
 * Holds a pair of ints, iRank and iBasicCost, and converts them to and from TDR binary data and
 * readable text. Each byte[] method checks the array and wraps it in a reader or writer for the
 * overload that does the work. That overload clamps cutVer and then processes iRank before
 * iBasicCost, returning at the first error. getSizeInfo never succeeds, because no size field is
 * defined.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public class DurabilityCostData:tsf4g_csharp_interface
	{		public DurabilityCostData()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The constructor does not call construct, so a new instance holds 0 in both fields
			// until construct sets each to 1.
			iRank = 1;
			iBasicCost = 1;
			return ret;
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		#region metalib defines
		/// <summary>
		/// Written and read as two Int32 values, iRank first; swapping them changes the layout for
		/// pack, unpack and load together.
		/// </summary>
		public int                                                  iRank;
		public int                                                  iBasicCost;
		#endregion
		#region pack and unpack
		/// <summary>
		/// usedSize and buffer change only on success; a null array, an empty array or a size over
		/// the array length returns TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; // 入参有误
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			// A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION, which is 1 here;
			// e.g. 3 becomes 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// If writing iRank fails, iBasicCost is never written; if iBasicCost fails, iRank is
			// already in destBuf.
			iRet = destBuf.writeInt32(iRank);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iBasicCost);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// usedSize is set from the reader even when unpacking returns an error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; // 入参有误
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// A failed read of iBasicCost leaves iRank already overwritten with the value read, so the
		/// object can hold a mix of old and new data.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readInt32(ref iRank);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iBasicCost);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			return iRet;
		}
		#endregion
		#region load and dump
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; // 入参有误
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Calls disableEndian on the reader before reading; apart from that it reads the same
			// two fields in the same order as unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readInt32(ref iRank);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iBasicCost);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			return iRet;
		}
		#endregion
		#region 以"简单"格式来显示 buffer
		/// <summary>
		/// The string is filled from the visual buffer whether or not printing succeeded.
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
			
			// Each field is printed as its bracketed name with a decimal value, e.g. a rank of 3
			// formatted with {0:d}.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRank]",
				"{0:d}",iRank);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iBasicCost]",
				"{0:d}",iBasicCost);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			return iRet;
		}
		#endregion

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if( (buffer.GetLength(0) == 0) || (size> buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;			// 入参有误
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Always this error, with sizeInfo left untouched.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return ret;
		}
	};
}
