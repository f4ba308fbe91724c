/*
 * Defines two flat records, each serialized through the tsf4g TDR buffer types and made only of
 * 32-bit integer fields. Each byte-array overload checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, calls the buffer-based overload of the same name, and then copies results such as
 * the used size back to the caller. The buffer-based pack, unpack and load handle fields one at a
 * time in declaration order and stop at the first error code. load repeats unpack exactly, except
 * that it first calls disableEndian on the source buffer. visualize renders every field as a
 * bracketed name with a decimal value, and getSizeInfo is wired up but reports that no size info
 * is set.
 */
using tsf4g_tdr_csharp;

namespace RESINFO 
{
    #region Macros

    #endregion

    #region Enums

    #endregion

    #region Forward Declarations

    #endregion


    /// <summary>
    /// Record of 21 Int32 values. pack, unpack, load and visualize all walk them in the order
    /// declared below, so that order is the wire layout.
    /// </summary>
    public class BloodRobotData : tsf4g_csharp_interface
    {
        /// <summary>
        /// A field added, removed or moved here must be changed the same way in pack, unpack, load
        /// and visualize, or data written by one side is read into the wrong fields.
        /// </summary>
        public int iID;
        public int iLevel;
        public int iRobotLevel;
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
        /// Both limits are 1, so the clamp in pack, unpack and load turns every cutVer into 1 and
        /// the too-small check cannot fire unless these values change.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Leaves every field at the C# default of 0; construct must be called to get the all-ones
		/// defaults.
		/// </summary>
		public BloodRobotData 
		() {
		

		}

		/// <summary>
		/// Sets all 21 fields to 1 and always returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iID = 1;
            iLevel = 1;
            iRobotLevel = 1;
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

			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, e.g. size 100 on an
		/// 84-element array. A size smaller than the array is allowed, and only that many bytes are
		/// handed to the writer.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are updated only on success. On any error the caller's array
				// reference and usedSize are left as they were passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the fields in declaration order and returns the first non-zero error, leaving
		/// whatever was already written in destBuf.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means "current", and anything newer than CURRVERSION is cut down to
			// it. For example, 0 becomes 1 and 7 becomes 1, while 1 stays 1.
			if( 0 == cutVer || CURRVERSION < cutVer ) cutVer = CURRVERSION;
			if( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 

			// Each write is checked before the next one, so if the buffer runs short on, say,
			// iEquip3, nothing after it is attempted.
			iRet = destBuf.writeInt32(iID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iRobotLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iStar);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iGrande);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iSkill1level);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iSkill2level);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iSkill3level);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iSkill4level);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iEquip1);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iEquip1star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iEquip2);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iEquip2star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iEquip3);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iEquip3star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iEquip4);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iEquip4star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iEquip5);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iEquip5star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iEquip6);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iEquip6star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;


			return iRet;
		}

		/// <summary>
		/// Uses the same buffer checks as the byte-array pack. Reads the fields from the first size
		/// bytes of the array into this object.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			// usedSize is set even when iRet is an error, so after a failure it reflects how far
			// the reader got rather than staying unchanged.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads straight into the fields by ref. On an error, the fields read before the failing
		/// one already hold new values, and the later ones keep their old contents.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer ) cutVer = CURRVERSION;
			if( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


			// The read order must match the write order in pack exactly, because no field names or
			// tags are read, only consecutive Int32 values.
			iRet = srcBuf.readInt32(ref iID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iRobotLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iStar);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iGrande);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iSkill1level);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iSkill2level);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iSkill3level);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iSkill4level);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip1);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip1star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip2);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip2star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip3);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip3star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip4);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip4star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip5);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip5star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip6);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip6star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;


			return iRet;
		}

		/// <summary>
		/// Same checks and usedSize handling as the byte-array unpack, but it dispatches to load,
		/// which reads with endian handling turned off on the buffer.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer){
			// disableEndian runs before the version check on the caller's buffer, so the buffer
			// has already been changed even when the call returns an error.
			srcBuf.disableEndian();//just diff is here

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer ) cutVer = CURRVERSION;
			// Everything from here on matches unpack line for line. A change to the field list has
			// to be made in both.
			if( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


			iRet = srcBuf.readInt32(ref iID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iRobotLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iStar);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iGrande);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iSkill1level);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iSkill2level);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iSkill3level);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iSkill4level);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip1);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip1star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip2);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip2star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip3);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip3star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip4);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip4star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip5);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip5star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip6);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iEquip6star);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;


			return iRet;
		}

		/// <summary>
		/// Starts from a new TdrVisualBuf on each call and assigns buffer even when iRet is an
		/// error, so a failed call still returns the text produced up to the failing field.
		/// </summary>
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Appends one entry per field through TdrBufUtil.printVariable, passing indent and
		/// separator through unchanged, and stops at the first error.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			{
				// "{0:d}" is the .NET decimal integer format, so iID = 42 is printed as 42 after
				// the label "[iID]".
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRobotLevel]", "{0:d}", iRobotLevel);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStar]", "{0:d}", iStar);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrande]", "{0:d}", iGrande);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill1level]", "{0:d}", iSkill1level);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill2level]", "{0:d}", iSkill2level);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill3level]", "{0:d}", iSkill3level);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill4level]", "{0:d}", iSkill4level);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip1]", "{0:d}", iEquip1);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip1star]", "{0:d}", iEquip1star);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip2]", "{0:d}", iEquip2);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip2star]", "{0:d}", iEquip2star);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip3]", "{0:d}", iEquip3);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip3star]", "{0:d}", iEquip3star);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip4]", "{0:d}", iEquip4);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip4star]", "{0:d}", iEquip4star);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip5]", "{0:d}", iEquip5);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip5star]", "{0:d}", iEquip5star);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip6]", "{0:d}", iEquip6);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip6star]", "{0:d}", iEquip6star);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Checks only the array length and the size before building a reader. Whatever the input,
		/// the result comes from the buffer overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))	
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo, so callers
		/// cannot get a length prefix from this type.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

    }

    /// <summary>
    /// Record of 8 Int32 values. It follows the same pack, unpack, load and visualize pattern as
    /// BloodRobotData, with its own field list.
    /// </summary>
    public class CharAdvanceData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Wire order is iID first and iAttackType last. All four walkers below list these eight
        /// fields in this same sequence.
        /// </summary>
        public int iID;
        public int iRaceID;
        public int iWeaponID;
        public int iMoveID;
        public int iGenderID;
        public int iMainPropertyID;
        public int iRange;
        public int iAttackType;
        /// <summary>
        /// Both are 1, so as above every cutVer normalizes to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

		public CharAdvanceData 
		() {
		

		}

		/// <summary>
		/// Unlike BloodRobotData.construct, this assigns nothing. A new instance keeps all eight
		/// fields at 0, and an existing one keeps its current values.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Same validation as above: a null or empty array, or size beyond the array length, gives
		/// TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize change only on success.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the eight fields in order, so a successful pack of this record covers eight Int32
		/// values.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer ) cutVer = CURRVERSION;
			if( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 

			iRet = destBuf.writeInt32(iID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iRaceID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iWeaponID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iMoveID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iGenderID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iMainPropertyID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iRange);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = destBuf.writeInt32(iAttackType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;


			return iRet;
		}

		/// <summary>
		/// usedSize is copied from the reader whether or not unpack succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Same clamp and early-return pattern as the other record. A short buffer leaves the
		/// fields after the failing read unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer ) cutVer = CURRVERSION;
			if( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


			iRet = srcBuf.readInt32(ref iID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iRaceID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iWeaponID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iMoveID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iGenderID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iMainPropertyID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iRange);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iAttackType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;


			return iRet;
		}

		/// <summary>
		/// Identical to unpack apart from dispatching to load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer){
			// As in BloodRobotData.load, this call is the only step that differs from unpack, and
			// it happens before the version check.
			srcBuf.disableEndian();//just diff is here

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer ) cutVer = CURRVERSION;
			if( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


			iRet = srcBuf.readInt32(ref iID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iRaceID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iWeaponID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iMoveID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iGenderID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iMainPropertyID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iRange);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;

			iRet = srcBuf.readInt32(ref iAttackType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;


			return iRet;
		}

		/// <summary>
		/// Returns the rendered text through buffer even on error, since the assignment is not
		/// guarded by iRet.
		/// </summary>
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// One printVariable call per field, each labeled with the field name in brackets and
		/// formatted as a decimal integer.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRaceID]", "{0:d}", iRaceID);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeaponID]", "{0:d}", iWeaponID);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoveID]", "{0:d}", iMoveID);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGenderID]", "{0:d}", iGenderID);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMainPropertyID]", "{0:d}", iMainPropertyID);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRange]", "{0:d}", iRange);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackType]", "{0:d}", iAttackType);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Builds a reader only to forward it. The overload below ignores it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))	
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

    }
}
