/*
 * Holds one reward row of eight 32-bit integers, a ranking range followed by two reward entries of
 * type, ID and count, and converts it to and from TDR byte buffers. The byte[] wrappers check the
 * buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and call the overloads that do the field work.
 * pack, unpack, load and visualize all walk the fields in the same fixed order. With no strings
 * there are no length prefixes, so a packed record is eight Int32 writes, or 32 bytes, and every
 * step returns the first error it meets.
 */
using System;
using System.Runtime.InteropServices;

namespace RESINFO
{
	/// <summary>
	/// Sequential layout with Pack=1 keeps the eight ints contiguous with no padding, in the same
	/// order they take on the wire.
	/// </summary>
	[ StructLayout(LayoutKind.Sequential,Pack=1,CharSet=CharSet.Ansi)]
	public class GuildBossArmyReward : tsf4g_csharp_interface
	{
		/// <summary>
		/// Nothing to allocate: every field is an int and starts at 0.
		/// </summary>
		public GuildBossArmyReward()
		{
		}
	
		/// <summary>
		/// Version bounds for clamping cutVer. With both at 1, any cutVer ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// No setup is needed; always reports TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    return iRet;
		}
	
	
		/// <summary>
		/// Refuses a null or empty buffer, or a size beyond its length. buffer and usedSize change
		/// only when packing succeeds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
		{
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			  	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		
		    // The result of the writer overload decides whether the caller's buffer and usedSize
		    // are replaced.
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		    if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		    {
		       buffer = destBuf.getBeginPtr();
		       usedSize = destBuf.getUsedSize();
		    }
		    return iRet;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, System.UInt32 cutVer)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    // 0, or anything newer than CURRVERSION, means current. For example, 0 and 9 both
		    // become 1.
		    if(0==cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
		
		    if(BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		
		    // Fields go out in declaration order. unpack and load read in this same sequence, so
		    // reordering here breaks reading of existing data.
		    iRet = destBuf.writeInt32(iStartRanking); 
		    if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = destBuf.writeInt32(iEndOfRanking); 
		    if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = destBuf.writeInt32(iRewardStuffType1); 
		    if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = destBuf.writeInt32(iRewardStuffID1); 
		    if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = destBuf.writeInt32(iRewardNum1); 
		    if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
		    { 
		        return iRet; 
		    } 
		
		    // Second reward entry, laid out exactly like the first: type, then ID, then count.
		    iRet = destBuf.writeInt32(iRewardStuffType2); 
		    if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = destBuf.writeInt32(iRewardStuffID2); 
		    if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = destBuf.writeInt32(iRewardNum2); 
		    if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
		    { 
		        return iRet; 
		    } 
		
		    return iRet;
		}
	
		/// <summary>
		/// usedSize is set even on failure, showing how many bytes were consumed before the error.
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
		/// Reads the eight ints in pack's order. Fields read before a failure keep their new
		/// values, so a short buffer can leave the object half updated. For example, a 12-byte
		/// input fills iStartRanking, iEndOfRanking and iRewardStuffType1, then fails on
		/// iRewardStuffID1.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,System.UInt32 cutVer)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    if(0==cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
		
		    if (BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		
		    iRet = srcBuf.readInt32(ref iStartRanking);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = srcBuf.readInt32(ref iEndOfRanking);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = srcBuf.readInt32(ref iRewardStuffType1);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = srcBuf.readInt32(ref iRewardStuffID1);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = srcBuf.readInt32(ref iRewardNum1);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = srcBuf.readInt32(ref iRewardStuffType2);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = srcBuf.readInt32(ref iRewardStuffID2);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		    { 
		        return iRet; 
		    } 
		
		    iRet = srcBuf.readInt32(ref iRewardNum2);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
		    { 
		        return iRet; 
		    } 
		
		    return iRet;
		}
	
		/// <summary>
		/// Same checks as pack. usedSize is reported whether or not load succeeds.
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
		/// Same field order and version clamping as unpack, but disableEndian is first called on
		/// the caller's reader.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer )
		{
		    srcBuf.disableEndian();
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    if(0==cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
		    if(BASEVERSION > cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		
		    ret = srcBuf.readInt32(ref iStartRanking);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = srcBuf.readInt32(ref iEndOfRanking);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = srcBuf.readInt32(ref iRewardStuffType1);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = srcBuf.readInt32(ref iRewardStuffID1);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = srcBuf.readInt32(ref iRewardNum1);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = srcBuf.readInt32(ref iRewardStuffType2);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = srcBuf.readInt32(ref iRewardStuffID2);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = srcBuf.readInt32(ref iRewardNum2);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    return ret;
		}
	
	
		/// <summary>
		/// Returns the text built so far, even when a field fails to print.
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
		/// Prints each int under its bracketed name with the decimal "{0:d}" format, in wire order,
		/// stopping at the first error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( 
		    ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
		    int indent,
		    char separator)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartRanking]", "{0:d}", new object[]{iStartRanking});
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndOfRanking]", "{0:d}", new object[]{iEndOfRanking});
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType1]", "{0:d}", new object[]{iRewardStuffType1});
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID1]", "{0:d}", new object[]{iRewardStuffID1});
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum1]", "{0:d}", new object[]{iRewardNum1});
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType2]", "{0:d}", new object[]{iRewardStuffType2});
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID2]", "{0:d}", new object[]{iRewardStuffID2});
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    { 
		        return ret; 
		    } 
		
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum2]", "{0:d}", new object[]{iRewardNum2});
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
		/// This record defines no size field, so the answer is always TDR_ERR_HAVE_NOT_SET_SIZEINFO
		/// and sizeInfo is left untouched.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref System.UInt32 sizeInfo)
		{
		 		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

 		public int iStartRanking;	/*排名下限，表示大于等于这个名次的玩家可以领取这个奖励*/
		public int iEndOfRanking;	/*排名上限，表示小于等于这个名次的玩家可以领取这个奖励*/
		/// <summary>
		/// The two reward entries each use three separate ints. Nothing in this class checks that a
		/// type, its ID and its count agree with each other, or that the ranking bounds are
		/// ordered.
		/// </summary>
		public int iRewardStuffType1;	/*奖励物品类型*/
		public int iRewardStuffID1;	/*奖励物品ID*/
		public int iRewardNum1;	/*奖励物品数量*/
		public int iRewardStuffType2;	/*奖励物品类型*/
		public int iRewardStuffID2;	/*奖励物品ID*/
		public int iRewardNum2;	/*奖励物品数量*/
	}

}
