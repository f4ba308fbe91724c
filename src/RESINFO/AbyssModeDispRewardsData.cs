/*
 * Holds one record of seventeen Int32 values (an ID, a floor and five drop slots of type, ID and
 * count) and converts it to and from TDR buffers. pack writes the fields in declared order through
 * a TdrWriteBuf, while unpack and load read them back in that same order and visualize prints each
 * one as a labelled line. Each byte-array overload checks the array, wraps it in a buffer object
 * and delegates to the buffer overload of the same name. Every buffer step stops at the first
 * error it meets, so later fields stay unwritten or unread. The field order is the record layout,
 * so the write, read and print sequences must be kept identical.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO 
{
												/// <summary>
												/// Record type for the RESINFO namespace that
												/// implements tsf4g_csharp_interface; its public
												/// fields are read and written directly by the
												/// serialization methods below.
												/// </summary>
												public class AbyssModeDispRewardsData : tsf4g_csharp_interface
	{
				public Int32 iID; 

		public Int32 iFloor; 

		/// <summary>
		/// Each drop slot is three adjacent fields (Type, ID, Num), repeated for slots 1 to 5, and
		/// this order is also the order on the wire.
		/// </summary>
		public Int32 iDrop1Type; 

		public Int32 iDrop1ID; 

		public Int32 iDrop1Num; 

		public Int32 iDrop2Type; 

		public Int32 iDrop2ID; 

		public Int32 iDrop2Num; 

		public Int32 iDrop3Type; 

		public Int32 iDrop3ID; 

		public Int32 iDrop3Num; 

		public Int32 iDrop4Type; 

		public Int32 iDrop4ID; 

		public Int32 iDrop4Num; 

		public Int32 iDrop5Type; 

		public Int32 iDrop5ID; 

		public Int32 iDrop5Num; 

			
	/// <summary>
	/// Both versions are 1, so after normalization cutVer is always 1: 0 becomes 1, 7 becomes 1, 1
	/// stays 1, and the BASEVERSION check then passes.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Sets no fields and returns TDR_NO_ERROR, so a new instance keeps the C# default of zero in
	/// every field.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

				
		
		return ret;
	}
	
	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array; a smaller size limits
	/// writing to the first size bytes.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{   
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
		   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf hostBuf   = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret  = pack(ref hostBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are updated only on success; on any error the caller's array
			// reference and usedSize keep their old values.
			buffer   = hostBuf.getBeginPtr();
			usedSize = hostBuf.getUsedSize();
		}
		
		return ret;
	} 
	
	/// <summary>
	/// Writes the seventeen fields in declared order, returning the first non-success code from
	/// writeInt32 and leaving any later fields unwritten.
	/// </summary>
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) 
{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// A zero or too-high cutVer is replaced by CURRVERSION, so callers can pass 0 to mean the
		// current version.
		if ( cutVer == 0 || CURRVERSION < cutVer)
		{
		   cutVer = CURRVERSION; 
		}
		
		// Rejects a requested version below the oldest supported layout; with both constants at 1
		// no normalized value falls below it.
		if (BASEVERSION > cutVer)
		{
		   return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}

		// Write order here must match the read order in unpack and load, or fields would be read
		// into the wrong members.
		ret  = destBuf.writeInt32( iID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iFloor); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop1Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop1ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop1Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop2Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop2ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop2Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop3Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop3ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop3Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop4Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop4ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop4Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop5Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop5ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = destBuf.writeInt32( iDrop5Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		// Reached only after all seventeen writes succeeded, so ret is TDR_NO_ERROR here.
		return ret;
}
	
	/// <summary>
	/// Same buffer checks as pack, but usedSize is set whether or not reading succeeds, so after an
	/// error it shows how many bytes were consumed.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)    
		{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
		   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret  = unpack(ref hostBuf, cutVer);
		usedSize = hostBuf.getUsedSize();
		
		return ret;
		}

	/// <summary>
	/// Fills the fields from srcBuf in the order pack wrote them; after an error, fields before the
	/// failing one hold new values and the rest keep their old ones.
	/// </summary>
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// Same version normalization as pack: 0 or anything above CURRVERSION becomes CURRVERSION.
		if ( cutVer == 0 || CURRVERSION < cutVer)
		{
		   cutVer = CURRVERSION; 
		}
		
		if (BASEVERSION > cutVer)
		{
		   return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}

		// First of seventeen reads, each taken from the current position of srcBuf and advancing
		// it for the next.
		ret  = srcBuf.readInt32( ref iID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iFloor); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop1Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop1ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop1Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop2Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop2ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop2Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop3Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop3ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop3Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop4Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop4ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop4Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop5Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop5ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop5Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		// All reads succeeded, so ret is TDR_NO_ERROR and the buffer position sits just past the
		// last drop count.
		return ret;
}
	
	/// <summary>
	/// Wrapper for the buffer form of load, with the same argument checks and the same rule of
	/// setting usedSize on both success and failure.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
		   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret   = load(ref hostBuf, cutVer);
		usedSize = hostBuf.getUsedSize();
		
		return ret;
}

	/// <summary>
	/// Reads the same seventeen fields in the same order as unpack; the only difference is the
	/// disableEndian call made first.
	/// </summary>
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf,  uint cutVer)
{
		// Called on the caller's buffer before the version check, so the change stays on srcBuf
		// even if this method then returns an error.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// Same normalization and range check as pack and unpack.
		if ( cutVer == 0 || CURRVERSION < cutVer)
		{
		   cutVer = CURRVERSION; 
		}
		
		if (BASEVERSION > cutVer)
		{
		   return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}

		// Read order must stay in step with pack and unpack.
		ret  = srcBuf.readInt32( ref iID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iFloor); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop1Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop1ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop1Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop2Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop2ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop2Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop3Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop3ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop3Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop4Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop4ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop4Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop5Type); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop5ID); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		ret  = srcBuf.readInt32( ref iDrop5Num); 
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
				return ret;
		}
		return ret;
}

	/// <summary>
	/// Builds the text in a fresh TdrVisualBuf and assigns it to buffer even on error, so a failed
	/// call still returns the lines printed so far.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
		buffer = visualBuf.getVisualBuf();
		return ret;
	}
	
	/// <summary>
	/// Appends one entry per field, in declared order, using the given indent and separator, and
	/// stops at the first printVariable error.
	/// </summary>
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// Each entry pairs the bracketed field name with its value in decimal format "{0:d}", so
		// for example an iFloor of 12 prints as 12 under the label [iFloor].
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]","{0:d}", iID);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFloor]","{0:d}", iFloor);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop1Type]","{0:d}", iDrop1Type);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop1ID]","{0:d}", iDrop1ID);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop1Num]","{0:d}", iDrop1Num);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop2Type]","{0:d}", iDrop2Type);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop2ID]","{0:d}", iDrop2ID);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop2Num]","{0:d}", iDrop2Num);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop3Type]","{0:d}", iDrop3Type);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop3ID]","{0:d}", iDrop3ID);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop3Num]","{0:d}", iDrop3Num);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop4Type]","{0:d}", iDrop4Type);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop4ID]","{0:d}", iDrop4ID);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop4Num]","{0:d}", iDrop4Num);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop5Type]","{0:d}", iDrop5Type);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop5ID]","{0:d}", iDrop5ID);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		// Last field printed; if it fails, the text for the first sixteen fields is already in
		// destBuf.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop5Num]","{0:d}", iDrop5Num);
		if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			   return ret;
		}
		return ret;
}
	
		/// <summary>
		/// Checks only for an empty array or a size larger than the array, then wraps the array and
		/// delegates; the result comes from the buffer overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
		   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf hostBuf     = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret      = getSizeInfo(hostBuf, ref sizeInfo);
		
		return ret;
		}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo, so
	/// callers must not rely on sizeInfo having been set.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		return ret;
}
	
	
};
}
