/*
 * Holds one record of eight int fields and turns it into TDR binary data, back into fields, and
 * into readable text. Each byte[] entry point checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and calls the overload that takes that writer or reader. That overload clamps cutVer
 * and then handles the fields one at a time in declaration order, stopping at the first error.
 * pack writes this order and unpack and load read it back the same way, so the three must change
 * together. visualize prints the same fields as labelled entries, and getSizeInfo reports that no
 * size field is set.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public class DropReviseData:tsf4g_csharp_interface
	{		public DropReviseData()
		{
		}
		/// <summary>
		/// Returns TDR_NO_ERROR and assigns no field, and the constructor assigns none either, so
		/// every field of a new instance stays 0.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// Oldest and newest layout versions this type accepts; pack, unpack and load clamp cutVer
		/// into this range before touching any field.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		#region metalib defines
		/// <summary>
		/// Each field is written and read as one Int32 in exactly this declaration order, so
		/// inserting or moving a field changes the binary layout for pack, unpack and load alike.
		/// </summary>
		public int                                                  iOrderID;
		public int                                                  iDropID;
		public int                                                  iSequence1Cond;
		public int                                                  iSequence1DropID;
		public int                                                  iSequence2Cond;
		public int                                                  iSequence2DropID;
		public int                                                  iPeriod1Num;
		public int                                                  iPeriod1DropID;
		#endregion
		#region pack and unpack
		/// <summary>
		/// Packs into an array the caller supplies, treating size as the usable length; buffer and
		/// usedSize are updated only when packing succeeds, so on failure usedSize keeps the
		/// caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array (e.g. size 40 for a
			// 32-element array), before any writer is created.
			if( null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; // 入参有误
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Takes back the writer's array and the count of bytes it wrote; usedSize, not
				// size, is the amount that holds the record.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// Clamps cutVer, then writes each field and returns the first writer error at once; fields
		/// before the failing one have already gone into destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			// A cutVer of 0 means the newest layout, and any cutVer above CURRVERSION is lowered
			// to it; e.g. 0 and 7 both become 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			// After clamping, cutVer lies between 1 and CURRVERSION, so this error is returned
			// only when BASEVERSION is above the clamped value.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = destBuf.writeInt32(iOrderID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iDropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iSequence1Cond);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iSequence1DropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iSequence2Cond);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iSequence2DropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iPeriod1Num);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iPeriod1DropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Reads a record from the first size bytes of buffer; usedSize is set from the reader
		/// whether or not unpacking succeeded.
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
		/// Reads the fields in the order pack wrote them; on a read error it returns at once, so
		/// fields read before the error already hold new values while the rest keep their old ones.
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
			
			
			iRet = srcBuf.readInt32(ref iOrderID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iDropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iSequence1Cond);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iSequence1DropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iSequence2Cond);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iSequence2DropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iPeriod1Num);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iPeriod1DropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			return iRet;
		}
		#endregion
		#region load and dump
		/// <summary>
		/// Same argument checks and usedSize handling as the unpack wrapper, but hands off to load.
		/// </summary>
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
			// The only difference from unpack: disableEndian is called on the reader before any
			// field is read, while the fields and their order are identical.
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
			
			
			iRet = srcBuf.readInt32(ref iOrderID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iDropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iSequence1Cond);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iSequence1DropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iSequence2Cond);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iSequence2DropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iPeriod1Num);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iPeriod1DropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			return iRet;
		}
		#endregion
		#region 以"简单"格式来显示 buffer
		/// <summary>
		/// Builds a fresh TdrVisualBuf and returns its text in buffer even when printing stopped
		/// early, so the string may hold only the leading fields.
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
			
			// Each field becomes one entry labelled with its bracketed name and formatted as a
			// decimal integer, using the caller's indent and separator.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iOrderID]",
				"{0:d}",iOrderID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iDropID]",
				"{0:d}",iDropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSequence1Cond]",
				"{0:d}",iSequence1Cond);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSequence1DropID]",
				"{0:d}",iSequence1DropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSequence2Cond]",
				"{0:d}",iSequence2Cond);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSequence2DropID]",
				"{0:d}",iSequence2DropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPeriod1Num]",
				"{0:d}",iPeriod1Num);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPeriod1DropID]",
				"{0:d}",iPeriod1DropID);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			return iRet;
		}
		#endregion

		/// <summary>
		/// Checks the array like the other wrappers, then defers to the reader overload and returns
		/// its result unchanged.
		/// </summary>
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
			// No size field is defined for this record, so this always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed in.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return ret;
		}
	};
}
