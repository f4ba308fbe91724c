/*
 * Holds one fixed record of 21 int fields and moves it between memory and tsf4g TDR binary
 * buffers. pack writes the fields in declaration order, and unpack and load read them back in that
 * same order, so pack, unpack, load and visualize must keep one identical field order for a round
 * trip to work. Each byte-array overload checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and hands off to the buffer overload. That overload normalizes cutVer, handles the
 * fields one at a time and returns the first non-success code. load differs from unpack only by
 * calling disableEndian first, visualize renders the fields as labelled text, and getSizeInfo
 * reports that no size information is set.
 */
namespace RESINFO
{
using tsf4g_tdr_csharp ;

/// <summary>
/// The instance fields are the whole serialized state; pack writes no length prefix or version
/// stamp of its own around them.
/// </summary>
public class WorldFlagHeroData : tsf4g_csharp_interface 
{
	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are 1,
	/// so a caller's cutVer of 0, or of any value above 1, is replaced with 1 before use.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Fields are serialized in exactly this declaration order, each as one 32-bit integer, giving
	/// 21 values or 84 bytes of field data; reordering, adding or removing a field changes the wire
	/// layout and must be mirrored in pack, unpack, load and visualize.
	/// </summary>
	public int iDifficulty;
	public int iID;
	public int iLevel;
	public int iStar;
	public int iGrande;
	public int iSkill1level;
	public int iSkill2level;
	public int iSkill3level;
	public int iSkill4level;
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
	public int iEquip6star;

	
	/// <summary>
	/// Sets every field to 1 instead of leaving C#'s default 0, and always returns TDR_NO_ERROR; no
	/// constructor calls it, so a new instance holds zeros until construct is run.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		this.iDifficulty = 1;
		this.iID = 1;
		this.iLevel = 1;
		this.iStar = 1;
		this.iGrande = 1;
		this.iSkill1level = 1;
		this.iSkill2level = 1;
		this.iSkill3level = 1;
		this.iSkill4level = 1;
		this.iEquip1 = 1;
		this.iEquip1star = 1;
		this.iEquip2 = 1;
		this.iEquip2star = 1;
		this.iEquip3 = 1;
		this.iEquip3star = 1;
		this.iEquip4 = 1;
		this.iEquip4star = 1;
		this.iEquip5 = 1;
		this.iEquip5star = 1;
		this.iEquip6 = 1;
		this.iEquip6star = 1;
		return iRet;
	}
	
	/// <summary>
	/// Byte-array entry point for serializing: size is how many bytes of buffer the writer may use,
	/// and it may be smaller than the array.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size,
                                     ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, and a size larger than the array, before any writer is
		// built; e.g. a 64-byte array with size 84 returns TDR_ERR_INVALID_BUFFER_PARAMETER.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack( ref destBuf,  cutVer );
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are assigned only on success, so after a failed write the
			// caller's usedSize keeps its earlier value; buffer is taken back from the writer
			// because it is passed by ref.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}

	/// <summary>
	/// Writes the fields in declaration order through destBuf, which tracks its own position; the
	/// first failing write returns at once, leaving the fields before it already written.
	/// </summary>
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Normalizes the requested version: 0 means current, and a request newer than CURRVERSION
		// is clamped down, e.g. cutVer 0 and cutVer 7 both become 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		// Compares the already normalized cutVer against the oldest layout this class supports.
		if (BASEVERSION > cutVer)
		{
			return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
		}
		
		// iDifficulty forms the first four bytes of the record, and unpack and load read it first
		// as well.
		iRet = destBuf.writeInt32( iDifficulty);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iLevel);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iStar);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iGrande);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iSkill1level);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iSkill2level);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iSkill3level);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iSkill4level);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEquip1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEquip1star);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEquip2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEquip2star);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEquip3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEquip3star);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEquip4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEquip4star);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEquip5);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEquip5star);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEquip6);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEquip6star);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Reached only after all 21 writes succeed, so iRet is TDR_NO_ERROR here.
		return iRet;
	}


	/// <summary>
	/// Byte-array entry point for deserializing; its checks match pack's, and size limits how many
	/// bytes the reader may consume.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize,
                                                      uint cutVer )
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack( ref srcBuf, cutVer );
		
		// usedSize is set whether or not unpack succeeded, so on failure it shows how many bytes
		// the reader had consumed when it stopped.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	
	/// <summary>
	/// Reads the fields back into this instance in the order pack wrote them, overwriting one at a
	/// time; a read that fails partway leaves the earlier fields with new values and the later
	/// fields with their old ones.
	/// </summary>
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Same normalization as pack; cutVer does not change which fields are read, since every
		// field is read unconditionally.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
		}
		
		iRet = srcBuf.readInt32( ref iDifficulty );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iID );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iLevel );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iStar );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iGrande );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iSkill1level );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iSkill2level );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iSkill3level );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iSkill4level );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip1 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip1star );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip2 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip2star );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip3 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip3star );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip4 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip4star );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip5 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip5star );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip6 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip6star );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Reached only after all 21 reads succeed, so the whole record has been replaced.
		return iRet;
	}
	
	/// <summary>
	/// Same checks and wrapping as the byte-array unpack, but it routes to the load overload;
	/// usedSize is again set even when loading fails.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	/// <summary>
	/// Uses the same field order and stop-at-first-error handling as unpack; the disableEndian call
	/// on srcBuf is the only difference.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{

		// Called before the version check, so it acts on the caller's buffer object even when load
		// then returns TDR_ERR_CUTVER_TOO_SMALL.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
		}
		
		iRet = srcBuf.readInt32( ref iDifficulty );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iID );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iLevel );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iStar );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iGrande );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iSkill1level );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iSkill2level );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iSkill3level );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iSkill4level );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip1 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip1star );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip2 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip2star );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip3 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip3star );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip4 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip4star );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip5 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip5star );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip6 );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEquip6star );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return iRet;
	}
	
	/// <summary>
	/// Builds a fresh TdrVisualBuf and fills it through the overload below; the text is assigned to
	/// buffer whatever the result, so a failure yields only the output produced before the failing
	/// field.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType ret = visualize( ref destBuf, indent , separator);
		
		buffer = destBuf.getVisualBuf();
		
		return ret;
		
	}
	
	/// <summary>
	/// Appends one labelled entry per field through TdrBufUtil.printVariable, in the same order as
	/// pack, passing indent and separator unchanged. Each label is the field name in brackets, and
	/// each value uses the "{0:d}" decimal format, e.g. an iLevel of 30 is printed under "[iLevel]"
	/// as 30; the first non-success result stops the output.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent , char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iDifficulty]", "{0:d}", iDifficulty);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iID]", "{0:d}", iID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iLevel]", "{0:d}", iLevel);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iStar]", "{0:d}", iStar);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iGrande]", "{0:d}", iGrande);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iSkill1level]", "{0:d}", iSkill1level);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iSkill2level]", "{0:d}", iSkill2level);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iSkill3level]", "{0:d}", iSkill3level);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iSkill4level]", "{0:d}", iSkill4level);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEquip1]", "{0:d}", iEquip1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEquip1star]", "{0:d}", iEquip1star);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEquip2]", "{0:d}", iEquip2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEquip2star]", "{0:d}", iEquip2star);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEquip3]", "{0:d}", iEquip3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEquip3star]", "{0:d}", iEquip3star);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEquip4]", "{0:d}", iEquip4);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEquip4star]", "{0:d}", iEquip4star);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEquip5]", "{0:d}", iEquip5);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEquip5star]", "{0:d}", iEquip5star);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEquip6]", "{0:d}", iEquip6);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEquip6star]", "{0:d}", iEquip6star);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		return iRet;
	}

	/// <summary>
	/// Checks the array like the other byte-array methods, wraps it in a reader and defers to the
	/// overload below, so the result is either TDR_ERR_INVALID_BUFFER_PARAMETER or whatever that
	/// overload returns.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		ret = getSizeInfo( srcBuf, ref sizeInfo);
		
		return ret;
	}
	
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo,
	/// so the caller's sizeInfo keeps its earlier value.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	

}
}
