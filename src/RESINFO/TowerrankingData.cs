/*
 * Holds one record of nine Int32 values (an ID, a ranking start and end, and two groups of type,
 * ID and count) and moves it between this object, binary buffers and readable text through the
 * tsf4g_tdr_csharp buffer types. Outer overloads of pack, unpack, load, visualize and getSizeInfo
 * validate a raw array or string and wrap it, then inner overloads do the per-field work on
 * TdrWriteBuf, TdrReadBuf or TdrVisualBuf. The binary format depends only on the shared field
 * order used by pack, unpack and load. Values pass through unchanged: nothing checks that
 * iRankingStart is at most iRankingEnd, and every call reports its outcome as a TdrError.ErrorType
 * instead of throwing.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO { 
public class TowerrankingData :   tsf4g_csharp_interface
{
        /// <summary>
        /// With both limits at 1, every cutVer accepted by pack, unpack and load is normalised to
        /// 1.
        /// </summary>
        public static readonly uint BASEVERSION =  1 ;
            public static readonly uint CURRVERSION =  1 ;
            /// <summary>
            /// Nine public Int32 fields. pack, unpack, load and visualize each handle them from iID
            /// through iBonusNum2 in this order, and that sequence alone defines the binary layout.
            /// </summary>
            public 
        Int32	iID ;   
        public 
        Int32	iRankingStart ;   
        public 
        Int32	iRankingEnd ;   
        public 
        Int32	iBonusType1 ;   
        public 
        Int32	iBonusID1 ;   
        public 
        Int32	iBonusNum1 ;   
        public 
        Int32	iBonusType2 ;   
        public 
        Int32	iBonusID2 ;   
        public 
        Int32	iBonusNum2 ;   
    /// <summary>
    /// Returns TDR_NO_ERROR without assigning anything, so a new instance keeps all nine fields at
    /// the Int32 default of 0.
    /// </summary>
    public TdrError.ErrorType construct(){
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;        
    } 
    
    /// <summary>
    /// Validates the array, wraps it with size in a TdrWriteBuf and runs the inner pack; buffer and
    /// usedSize are updated only if that call returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size exceeding the array length (such as size 50 on a
        // 36-byte array), yields TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
        // Success is checked before touching the ref parameters, so a failed pack never changes
        // what the caller holds in buffer or usedSize.
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
        }
            
        return iRet;   
    }
    
    /// <summary>
    /// Normalises cutVer, then writes the nine fields one after another, returning the first error
    /// code any write produces.
    /// </summary>
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // 检查版本信息，如果目标版本低于基本版本 则报错
        
        if (0 == cutVer || CURRVERSION < cutVer) {
            // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION: 0 becomes 1 and
            // 3 becomes 1.
            cutVer = CURRVERSION; 
        }
        
        // cutVer is now between 1 and CURRVERSION, and BASEVERSION is 1, so this branch returns
        // only when BASEVERSION exceeds that value.
        if (BASEVERSION > cutVer) { 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
            // 输出元素 iID 
            iRet = destBuf.writeInt32( iID );
            // Every write is checked. A failure ends packing there, so the writer keeps only the
            // fields before the failing one.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iRankingStart 
            iRet = destBuf.writeInt32( iRankingStart );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iRankingEnd 
            iRet = destBuf.writeInt32( iRankingEnd );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iBonusType1 
            iRet = destBuf.writeInt32( iBonusType1 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iBonusID1 
            iRet = destBuf.writeInt32( iBonusID1 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iBonusNum1 
            iRet = destBuf.writeInt32( iBonusNum1 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iBonusType2 
            iRet = destBuf.writeInt32( iBonusType2 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iBonusID2 
            iRet = destBuf.writeInt32( iBonusID2 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iBonusNum2 
            iRet = destBuf.writeInt32( iBonusNum2 );
            // iBonusNum2 closes the record. A field added after it must be written here and read
            // at the same point in unpack and load.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        // All nine writes succeeded if execution gets here.
        return iRet;
    }
    
    /// <summary>
    /// Validates the array, reads it through the inner unpack and reports the reader's used size.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
  
        TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
	    // usedSize is set even when unpack failed, unlike the outer pack, which leaves it alone on
	    // error.
	    usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    
    /// <summary>
    /// Reads the nine fields into this instance in pack's order, after the same cutVer
    /// normalisation.
    /// </summary>
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
       // 检查版本信息，如果目标版本低于基本版本 则报错
        
        if (0 == cutVer || CURRVERSION < cutVer) {
            // Same clamp to CURRVERSION as pack, applied when cutVer is 0 or too large.
            cutVer = CURRVERSION; 
        }
        
        if (BASEVERSION > cutVer) { 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
            // 输入元素 iID 
        
            
            iRet = srcBuf.readInt32( ref iID ); 
            // A failed read returns immediately, leaving fields already read replaced and the rest
            // holding their previous values.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iRankingStart 
        
            
            iRet = srcBuf.readInt32( ref iRankingStart ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iRankingEnd 
        
            
            iRet = srcBuf.readInt32( ref iRankingEnd ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusType1 
        
            
            iRet = srcBuf.readInt32( ref iBonusType1 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusID1 
        
            
            iRet = srcBuf.readInt32( ref iBonusID1 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusNum1 
        
            
            iRet = srcBuf.readInt32( ref iBonusNum1 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusType2 
        
            
            iRet = srcBuf.readInt32( ref iBonusType2 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusID2 
        
            
            iRet = srcBuf.readInt32( ref iBonusID2 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusNum2 
        
            
            iRet = srcBuf.readInt32( ref iBonusNum2 ); 
            // Last read of the record; its position must match the last write in pack.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        return iRet;
    }
    
    /// <summary>
    /// Mirrors the outer unpack but calls the inner load; usedSize is again written on both success
    /// and failure.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
        TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
     	usedSize = srcBuf.getUsedSize();
     	
    	return iRet;
    }
    
    /// <summary>
    /// Identical field reads to unpack, preceded by a disableEndian call on the reader.
    /// </summary>
    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Called before the version check and the first read. Because srcBuf is passed by ref, the
        // caller's reader stays in this state after load returns, whatever the result.
        srcBuf.disableEndian();    // MUST close
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
       // 检查版本信息，如果目标版本低于基本版本 则报错
        
        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION; 
        }
        
        if (BASEVERSION > cutVer) { 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
            // 输入元素 iID 
        
            
            iRet = srcBuf.readInt32( ref iID ); 
            // Stops at the first read error, as unpack does.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iRankingStart 
        
            
            iRet = srcBuf.readInt32( ref iRankingStart ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iRankingEnd 
        
            
            iRet = srcBuf.readInt32( ref iRankingEnd ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusType1 
        
            
            iRet = srcBuf.readInt32( ref iBonusType1 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusID1 
        
            
            iRet = srcBuf.readInt32( ref iBonusID1 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusNum1 
        
            
            iRet = srcBuf.readInt32( ref iBonusNum1 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusType2 
        
            
            iRet = srcBuf.readInt32( ref iBonusType2 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusID2 
        
            
            iRet = srcBuf.readInt32( ref iBonusID2 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusNum2 
        
            
            iRet = srcBuf.readInt32( ref iBonusNum2 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        return iRet;
    }
    /// <summary>
    /// Wraps a new TdrVisualBuf, runs the inner visualize and assigns the resulting text to buffer
    /// regardless of the returned code.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        
        return iRet;   
    }
    
    /// <summary>
    /// Prints the nine fields in record order, each labelled with its name in brackets and
    /// formatted with {0:d}. For example, an iRankingEnd of 100 appears under the label
    /// [iRankingEnd] as the decimal 100.
    /// </summary>
    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // 显示元素 iID 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iID]", "{0:d}",iID);
            // The first failure from printVariable ends the dump and is returned.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iRankingStart 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRankingStart]", "{0:d}",iRankingStart);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iRankingEnd 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRankingEnd]", "{0:d}",iRankingEnd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iBonusType1 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBonusType1]", "{0:d}",iBonusType1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iBonusID1 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBonusID1]", "{0:d}",iBonusID1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iBonusNum1 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBonusNum1]", "{0:d}",iBonusNum1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iBonusType2 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBonusType2]", "{0:d}",iBonusType2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iBonusID2 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBonusID2]", "{0:d}",iBonusID2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iBonusNum2 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBonusNum2]", "{0:d}",iBonusNum2);
            // iBonusNum2 is printed last, matching its place in the binary order.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
        // TDR_NO_ERROR once every field has been printed.
        return iRet;
    }

    
    /// <summary>
    /// Rejects a bad array with TDR_ERR_INVALID_BUFFER_PARAMETER and otherwise returns what the
    /// inner overload gives; sizeInfo is never assigned on either path.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    	
    	return iRet;
    }
    
    /// <summary>
    /// Unconditionally reports TDR_ERR_HAVE_NOT_SET_SIZEINFO; no size is read from srcBuf for this
    /// record type.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
