/*
 * Holds one record of fourteen Int32 values (an ID, an integral value and four groups of type, ID
 * and count) and converts it to binary buffers, back from them, and into readable text, using the
 * tsf4g_tdr_csharp buffer types. Each operation comes as a pair. An outer overload checks a raw
 * array or string and wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, then an inner
 * overload does the field-by-field work on that wrapper. pack writes the fields, unpack and load
 * read them back in the identical order, and visualize prints them in that same order with
 * bracketed labels. Every step returns a TdrError.ErrorType and stops at the first non-success
 * code, so callers must check the returned value after each call.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO { 
public class TowerIntegralData :   tsf4g_csharp_interface
{
        /// <summary>
        /// Both version limits are 1. pack, unpack and load clamp cutVer against CURRVERSION and
        /// reject it below BASEVERSION, so 1 is the only version these methods ever work with.
        /// </summary>
        public static readonly uint BASEVERSION =  1 ;
            public static readonly uint CURRVERSION =  1 ;
            /// <summary>
            /// Fourteen public Int32 fields form the record. Their declaration order does not shape
            /// the binary form. What matters is that pack writes, unpack and load read, and
            /// visualize prints them in one shared order, iID first and iBonusNum4 last, so a field
            /// added or moved must be changed in all four methods alike.
            /// </summary>
            public 
        Int32	iID ;   
        public 
        Int32	iIntegral ;   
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
        public 
        Int32	iBonusType3 ;   
        public 
        Int32	iBonusID3 ;   
        public 
        Int32	iBonusNum3 ;   
        public 
        Int32	iBonusType4 ;   
        public 
        Int32	iBonusID4 ;   
        public 
        Int32	iBonusNum4 ;   
    /// <summary>
    /// Sets nothing and always returns TDR_NO_ERROR. The fields keep whatever values they already
    /// hold, which is 0 on a fresh instance because Int32 fields default to 0.
    /// </summary>
    public TdrError.ErrorType construct(){
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;        
    } 
    
    /// <summary>
    /// Packs the record into a caller-supplied array: it validates the array, wraps it with size in
    /// a TdrWriteBuf and hands that to the inner pack overload. It reports back through the ref
    /// parameters only when that call succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null array, an empty array, or a size larger than the array, e.g. a 40-byte
        // array with size 64; a size smaller than the array length passes.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
        // On failure, buffer and usedSize are left exactly as the caller passed them, so a caller
        // must not read usedSize after a non-success result.
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
        }
            
        return iRet;   
    }
    
    /// <summary>
    /// Writes the fourteen fields through destBuf after normalising cutVer. Because destBuf is
    /// passed by ref, the caller's writer reflects every write made, including those done before a
    /// failure.
    /// </summary>
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // 检查版本信息，如果目标版本低于基本版本 则报错
        
        if (0 == cutVer || CURRVERSION < cutVer) {
            // Both 0 and anything above CURRVERSION are replaced by CURRVERSION: 0 becomes 1, 9
            // becomes 1, and 1 is kept as it is.
            cutVer = CURRVERSION; 
        }
        
        // After the clamp, cutVer is at least 1 and at most CURRVERSION, so with BASEVERSION at 1
        // this check passes for every input. It rejects a cutVer only when BASEVERSION is greater
        // than it, e.g. BASEVERSION 2 with cutVer 1.
        if (BASEVERSION > cutVer) { 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
            // 输出元素 iID 
            iRet = destBuf.writeInt32( iID );
            // This check follows every write. The first non-success code is returned at once, so
            // fields after the failing one are never written and the writer holds a partial
            // record; the same pattern repeats for all fourteen fields.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iIntegral 
            iRet = destBuf.writeInt32( iIntegral );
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
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iBonusType3 
            iRet = destBuf.writeInt32( iBonusType3 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iBonusID3 
            iRet = destBuf.writeInt32( iBonusID3 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iBonusNum3 
            iRet = destBuf.writeInt32( iBonusNum3 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iBonusType4 
            iRet = destBuf.writeInt32( iBonusType4 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iBonusID4 
            iRet = destBuf.writeInt32( iBonusID4 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        
            // 输出元素 iBonusNum4 
            iRet = destBuf.writeInt32( iBonusNum4 );
            // iBonusNum4 is the last field written, so unpack and load must read it last as well.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
        // Reaching here means all fourteen writes returned TDR_NO_ERROR, so this returns that
        // value.
        return iRet;
    }
    
    /// <summary>
    /// Unpacks the record from a caller-supplied array by validating it, wrapping it in a
    /// TdrReadBuf and delegating to the inner unpack overload.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Same rejection rule as pack: a null array, a zero-length array, or a size greater than
        // the array length.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
  
        TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
	    // Unlike pack, usedSize is written whether or not unpacking succeeded, so after a failure
	    // it holds the reader's used size at the point where reading stopped.
	    usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    
    /// <summary>
    /// Reads the fourteen fields straight into this instance, in the order pack wrote them, after
    /// the same cutVer normalisation as pack.
    /// </summary>
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
       // 检查版本信息，如果目标版本低于基本版本 则报错
        
        if (0 == cutVer || CURRVERSION < cutVer) {
            // Same clamp as in pack: 0, or any cutVer above CURRVERSION, becomes 1.
            cutVer = CURRVERSION; 
        }
        
        if (BASEVERSION > cutVer) { 
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
            // 输入元素 iID 
        
            
            iRet = srcBuf.readInt32( ref iID ); 
            // Reads stop at the first failure. Fields read before it already hold the new values
            // while later fields keep their old ones, so a failed unpack can leave this object
            // mixing two records.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iIntegral 
        
            
            iRet = srcBuf.readInt32( ref iIntegral ); 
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
            
        
            // 输入元素 iBonusType3 
        
            
            iRet = srcBuf.readInt32( ref iBonusType3 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusID3 
        
            
            iRet = srcBuf.readInt32( ref iBonusID3 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusNum3 
        
            
            iRet = srcBuf.readInt32( ref iBonusNum3 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusType4 
        
            
            iRet = srcBuf.readInt32( ref iBonusType4 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusID4 
        
            
            iRet = srcBuf.readInt32( ref iBonusID4 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusNum4 
        
            
            iRet = srcBuf.readInt32( ref iBonusNum4 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        // Only reached when all fourteen reads succeeded.
        return iRet;
    }
    
    /// <summary>
    /// Apart from calling the inner load, this matches the outer unpack, including setting usedSize
    /// on failure.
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
    /// Reads the same fourteen fields in the same order as unpack; the only difference is the
    /// disableEndian call made on the reader first.
    /// </summary>
    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
    {
        // This runs before the version check, so the reader is changed even when load then returns
        // TDR_ERR_CUTVER_TOO_SMALL. Since srcBuf is passed by ref, the caller's reader keeps that
        // setting after load returns.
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
            // As in unpack, a failed read returns at once and leaves earlier fields overwritten
            // and later ones untouched.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iIntegral 
        
            
            iRet = srcBuf.readInt32( ref iIntegral ); 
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
            
        
            // 输入元素 iBonusType3 
        
            
            iRet = srcBuf.readInt32( ref iBonusType3 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusID3 
        
            
            iRet = srcBuf.readInt32( ref iBonusID3 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusNum3 
        
            
            iRet = srcBuf.readInt32( ref iBonusNum3 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusType4 
        
            
            iRet = srcBuf.readInt32( ref iBonusType4 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusID4 
        
            
            iRet = srcBuf.readInt32( ref iBonusID4 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        
            // 输入元素 iBonusNum4 
        
            
            iRet = srcBuf.readInt32( ref iBonusNum4 ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }      
            
        return iRet;
    }
    /// <summary>
    /// Builds a text dump in a fresh TdrVisualBuf and assigns the result of getVisualBuf to buffer.
    /// buffer is assigned even when visualize fails, so it can then hold only the lines printed
    /// before the failure.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        
        return iRet;   
    }
    
    /// <summary>
    /// Prints each field through TdrBufUtil.printVariable with a bracketed label such as
    /// [iIntegral], the given indent and separator, and the format {0:d}. That format renders the
    /// Int32 as a plain decimal integer, e.g. 250.
    /// </summary>
    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // 显示元素 iID 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iID]", "{0:d}",iID);
            // The first printing error is returned at once and the remaining fields are not
            // printed.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iIntegral 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIntegral]", "{0:d}",iIntegral);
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
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iBonusType3 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBonusType3]", "{0:d}",iBonusType3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iBonusID3 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBonusID3]", "{0:d}",iBonusID3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iBonusNum3 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBonusNum3]", "{0:d}",iBonusNum3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iBonusType4 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBonusType4]", "{0:d}",iBonusType4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iBonusID4 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBonusID4]", "{0:d}",iBonusID4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
            // 显示元素 iBonusNum4 
             
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iBonusNum4]", "{0:d}",iBonusNum4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
              
            
        // TDR_NO_ERROR only when all fourteen fields were printed.
        return iRet;
    }

    
    /// <summary>
    /// Validates the array like pack and unpack, then asks the inner overload for sizeInfo. The
    /// result is therefore either TDR_ERR_INVALID_BUFFER_PARAMETER or the inner overload's fixed
    /// code, and sizeInfo is never written.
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
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every reader without touching srcBuf or sizeInfo,
    /// so callers get no size from this record type.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
