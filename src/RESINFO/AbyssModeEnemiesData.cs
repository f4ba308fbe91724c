/*
 * A record of 21 signed 32-bit integers: an ID, power, level, star, grande, four skill levels, and
 * six equipment values, each paired with a star value. It can be reset to defaults, written to and
 * read from a byte buffer through the tsf4g TDR buffer types, and dumped as text. Each byte-array
 * entry point checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to the
 * overload that takes that buffer. That overload clamps the cut version and then handles the
 * fields one by one in a fixed order, stopping at the first error. pack, unpack and load share
 * that order, so the field sequence is the binary layout; load differs from unpack only by calling
 * disableEndian on the read buffer first.
 */
namespace RESINFO 
{
	using System;
	using tsf4g_tdr_csharp;
	
	/// <summary>
	/// All fields are public and mutable, so callers set them directly before pack and read them
	/// directly after unpack or load; nothing here keeps them in any range.
	/// </summary>
	public class AbyssModeEnemiesData : tsf4g_csharp_interface
	{
		
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so the clamping in pack, unpack and load turns
		/// every cutVer into 1. For example, 0 becomes 1 and 7 becomes 1. As a result, the
		/// TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached with these values.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);
		/// <summary>
		/// Sets every field to 1, not 0, and always returns TDR_NO_ERROR; no buffer is involved, so
		/// this is the way to get the default state without reading data.
		/// </summary>
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			iID = 1;
			iPower = 1;
			iLevel = 1;
			iStar = 1;
			iGrande = 1;
			iSkill1level = 1;
			iSkill2level = 1;
			iSkill3level = 1;
			iSkill4level = 1;
			iEquip1 = 1;
			iEquip1star = 1;
			iEquip2 = 1;
			iEquip2star = 1;
			iEquip3 = 1;
			iEquip3star = 1;
			iEquip4 = 1;
			iEquip4star = 1;
			iEquip5 = 1;
			iEquip5star = 1;
			iEquip6 = 1;
			iEquip6star = 1;
			return ret;
		}
		/// <summary>
		/// Here size is the writable limit within buffer. The null test comes first, so GetLength
		/// is never called on a null array, and a size larger than the array is rejected before any
		/// write.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
			TdrError.ErrorType ret = this.pack( ref destBuf, cutVer );
			// buffer and usedSize are only assigned when every field was written; on any error
			// both keep the values the caller passed in.
			if( ret == TdrError.ErrorType.TDR_NO_ERROR )
			{
				// buffer is reassigned from getBeginPtr because it is a ref parameter, so the
				// caller receives whatever array the write buffer ends up holding.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		
		/// <summary>
		/// Writes the fields in the same order that unpack and load read them; changing the order
		/// or adding a field in only one of these methods breaks round-tripping.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means "use the current version", and anything newer than CURRVERSION
			// is lowered to it. The check against BASEVERSION only matters if the two constants
			// ever differ.
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// do/while(false) lets each failed write break straight to the return with that
			// write's error code; fields after the failing one are not written.
			do {
				ret = destBuf.writeInt32( this.iID );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iPower );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iLevel );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iStar );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iGrande );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iSkill1level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iSkill2level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iSkill3level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iSkill4level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iEquip1 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iEquip1star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iEquip2 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iEquip2star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iEquip3 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iEquip3star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iEquip4 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iEquip4star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iEquip5 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iEquip5star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iEquip6 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = destBuf.writeInt32( this.iEquip6star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
			} while( false );
			return ret;
		}
		/// <summary>
		/// Unlike pack, this wrapper assigns usedSize from srcBuf whether or not unpack succeeded,
		/// so on failure it reports how far the reader got.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
			TdrError.ErrorType ret = this.unpack( ref srcBuf, cutVer );
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		/// <summary>
		/// Fields are read in place into this object. If a read fails partway, the fields before it
		/// hold new values and the rest keep their old ones, so the object can be left in a mix of
		/// old and new data.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// This uses the same version clamping as pack, so a stream packed with cutVer 0 is
			// read back with cutVer 0.
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// This is the same do/while(false) early-exit pattern as pack; the returned code is
			// the first failing read's error, or TDR_NO_ERROR after all 21 reads.
			do {
				ret = srcBuf.readInt32( ref this.iID );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iPower );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iLevel );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iStar );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iGrande );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iSkill1level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iSkill2level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iSkill3level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iSkill4level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip1 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip1star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip2 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip2star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip3 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip3star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip4 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip4star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip5 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip5star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip6 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip6star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
			} while( false );
			return ret;
		}
		/// <summary>
		/// The checks match the unpack wrapper, and usedSize is again assigned even when load
		/// fails.
		/// </summary>
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
			TdrError.ErrorType ret = this.load( ref srcBuf, cutVer );
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		/// <summary>
		/// The fields are identical to unpack, in the same order. The only difference is the
		/// disableEndian call on srcBuf.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			// disableEndian is called before the version check, so it has been applied to srcBuf
			// even when the method returns early. srcBuf is passed by ref, so the caller's buffer
			// object carries that setting afterwards.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			do {
				ret = srcBuf.readInt32( ref this.iID );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iPower );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iLevel );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iStar );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iGrande );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iSkill1level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iSkill2level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iSkill3level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iSkill4level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip1 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip1star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip2 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip2star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip3 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip3star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip4 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip4star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip5 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip5star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip6 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = srcBuf.readInt32( ref this.iEquip6star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
			} while( false );
			return ret;
		}
		/// <summary>
		/// Each call starts from a fresh TdrVisualBuf. buffer is assigned even when visualize
		/// fails, so on error it holds only the lines printed before the failing field.
		/// </summary>
		public TdrError.ErrorType visualize( ref System.String buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = this.visualize( ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		
		/// <summary>
		/// Prints every field as its bracketed name and a decimal value, using the given indent and
		/// separator. There is no version check here, and the fields are printed in the same order
		/// as the binary layout.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			do {
				// "{0:d}" formats the int as a plain decimal, so an iID of -3 prints as -3.
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iID]", "{0:d}"
				, this.iID );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iPower]", "{0:d}"
				, this.iPower );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLevel]", "{0:d}"
				, this.iLevel );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStar]", "{0:d}"
				, this.iStar );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iGrande]", "{0:d}"
				, this.iGrande );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSkill1level]", "{0:d}"
				, this.iSkill1level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSkill2level]", "{0:d}"
				, this.iSkill2level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSkill3level]", "{0:d}"
				, this.iSkill3level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSkill4level]", "{0:d}"
				, this.iSkill4level );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEquip1]", "{0:d}"
				, this.iEquip1 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEquip1star]", "{0:d}"
				, this.iEquip1star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEquip2]", "{0:d}"
				, this.iEquip2 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEquip2star]", "{0:d}"
				, this.iEquip2star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEquip3]", "{0:d}"
				, this.iEquip3 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEquip3star]", "{0:d}"
				, this.iEquip3star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEquip4]", "{0:d}"
				, this.iEquip4 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEquip4star]", "{0:d}"
				, this.iEquip4star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEquip5]", "{0:d}"
				, this.iEquip5 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEquip5star]", "{0:d}"
				, this.iEquip5star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEquip6]", "{0:d}"
				, this.iEquip6 );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEquip6star]", "{0:d}"
				, this.iEquip6star );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					break;
				}
				
			} while( false );
			return ret;
		}
		
		/// <summary>
		/// The array is validated just as in the other wrappers. Once those checks pass, the result
		/// is whatever the overload returns, which is always TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		/// sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo ) 
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
			TdrError.ErrorType ret = this.getSizeInfo( srcBuf, ref sizeInfo);
			return ret;
		}
		
		/// <summary>
		/// srcBuf is not read and sizeInfo is left unchanged; every call returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo ) 
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		
			
		/// <summary>
		/// These fields are declared in the same order that pack, unpack, load and visualize handle
		/// them. However, the binary layout comes from those method bodies, so reordering this list
		/// alone does not change the stream.
		/// </summary>
		public int iID;
			
		public int iPower;
			
		public int iLevel;
			
		public int iStar;
			
		public int iGrande;
			
		/// <summary>
		/// The four skill levels are written as four consecutive ints between iGrande and iEquip1.
		/// </summary>
		public int iSkill1level;
			
		public int iSkill2level;
			
		public int iSkill3level;
			
		public int iSkill4level;
			
		/// <summary>
		/// Each equipment value is followed immediately by its star value in the stream (iEquip1,
		/// iEquip1star, iEquip2, and so on), so ids and stars are interleaved rather than grouped.
		/// </summary>
		public int iEquip1;
			
		public int iEquip1star;
			
		public int iEquip2;
			
		public int iEquip2star;
			
		public int iEquip3;
			
		public int iEquip3star;
			
		public int iEquip4;
			
		public int iEquip4star;
			
		public int iEquip5;
			
		public int iEquip5star;
			
		public int iEquip6;
			
		/// <summary>
		/// This is the last field written and read, so a short buffer that fails here leaves every
		/// other field already updated by unpack or load.
		/// </summary>
		public int iEquip6star;
			
	}
	
	
}
