/*
 * Holds an ID, a type and three groups, each made of one int and three 93-byte zero-terminated
 * strings, and converts them to and from binary and readable text. pack writes the fields in
 * declaration order and puts a 4-byte count before each string, filling that count in after the
 * string and its terminating zero are written. unpack reads that same layout and checks each count
 * against the bytes left, the 93-byte capacity and the string's own terminator. load reads the
 * same field order but takes each string as a fixed 93-byte block with no count and no checks.
 * Each byte[] overload wraps the array in a buffer object and forwards to the overload that does
 * the work, and every step returns the first error code it gets.
 */
using tsf4g_tdr_csharp;

namespace RESINFO {
	/// <summary>
	/// State lives only in the public fields below. Every serializer walks them in one fixed order:
	/// iID, iType, iZone1 and its three strings, iZone2 and its three, then iZone3 and its three.
	/// Adding or reordering a field means changing pack, unpack, load and visualize together, or
	/// the readers and writers will disagree.
	/// </summary>
	public class LevelEnemyData: tsf4g_csharp_interface {

		/// <summary>
		/// Every pack and read path clamps cutVer into the range from BASEVERSION to CURRVERSION.
		/// With both at 1, a cutVer of 0 or of anything above 1 is treated as 1, and no field
		/// depends on the version.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public int  iID;
		public int  iType;
		/// <summary>
		/// iZone1, iZone2 and iZone3 each come just before their own three wave strings in every
		/// serialized form. construct resets them to 1, not 0.
		/// </summary>
		public int  iZone1;
		/// <summary>
		/// Each wave string is zero-terminated inside a 93-byte array, so it holds at most 92
		/// content bytes plus the terminating zero. pack enforces that 92 limit.
		/// </summary>
		public byte[] szWave1_1;
		public byte[] szWave1_2;
		public byte[] szWave1_3;
		public int  iZone2;
		public byte[] szWave2_1;
		public byte[] szWave2_2;
		public byte[] szWave2_3;
		public int  iZone3;
		public byte[] szWave3_1;
		public byte[] szWave3_2;
		public byte[] szWave3_3;

		/// <summary>
		/// Allocates all nine string arrays at 93 bytes, and unpack uses that array length as its
		/// upper bound on a stored count. The int fields stay 0 until construct or a read sets
		/// them.
		/// </summary>
		public LevelEnemyData() {
			szWave1_1 = new byte[93];
			szWave1_2 = new byte[93];
			szWave1_3 = new byte[93];
			szWave2_1 = new byte[93];
			szWave2_2 = new byte[93];
			szWave2_3 = new byte[93];
			szWave3_1 = new byte[93];
			szWave3_2 = new byte[93];
			szWave3_3 = new byte[93];
		}
		
		/// <summary>
		/// Resets only the int fields: ID and type to 0, zones to 1. The string arrays keep
		/// whatever bytes they held, so a reused object still carries its old wave strings after
		/// construct, which always returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			iID = 0;
			iType = 0;
			iZone1 = 1;
			iZone2 = 1;
			iZone3 = 1;

			return _ret;
		}
		
		/// <summary>
		/// Wraps buffer in a TdrWriteBuf limited to size bytes and packs into it through the
		/// overload below.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			// Rejects a null or empty array, or a size larger than the array, before anything is
			// written. A size smaller than the array is allowed.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
			
			TdrError.ErrorType _ret = pack( ref destBuf, cutVer);
			
			// buffer and usedSize are assigned only when packing succeeds. On any error, usedSize
			// keeps the value the caller passed in.
			if (TdrError.ErrorType.TDR_NO_ERROR == _ret) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return _ret;
		}
		
		/// <summary>
		/// Writes each int as 4 bytes. Each string goes out as a 4-byte count slot, then the string
		/// bytes, then one zero byte, and the count is filled in afterward. For example, "abc"
		/// produces a count of 4 followed by 'a', 'b', 'c', 0. Any failing write returns at once,
		/// so destBuf can hold a partial record on error.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means "current", and a cutVer above CURRVERSION is lowered to it. With
			// both constants at 1, every value ends up as 1 and the too-small branch below is not
			// reached.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// 打包主版本对应的元素
			_ret = destBuf.writeInt32(iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			_ret = destBuf.writeInt32(iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			_ret = destBuf.writeInt32(iZone1);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			// Notes where the 4-byte count slot starts and reserves it, so the string can be
			// written after it. The slot is filled in once the string's written size is known.
			int		iUsedSize1 = destBuf.getUsedSize();
			_ret = destBuf.reserve( 4);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			// iUsedSize2 marks the first string byte, so the later subtraction covers exactly the
			// string plus its terminator.
			int		iUsedSize2 = destBuf.getUsedSize();
			int len1 = TdrTypeUtil.cstrlen( szWave1_1);
			// cstrlen counts the bytes before the first zero. More than 92 would leave no room in
			// the 93-byte field for the terminator that unpack requires, so such a string is
			// refused here.
			if (len1 > 92) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			_ret = destBuf.writeCString( szWave1_1, len1);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			// The terminator is written by a separate call because writeCString is given only len1
			// bytes, which leaves the zero out.
			_ret = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			// The count is the content bytes plus 1. For an empty string it is 1, which is the
			// smallest count unpack accepts.
			int _iCount = destBuf.getUsedSize() - iUsedSize2;
			// Writes the count into the reserved slot at offset iUsedSize1 instead of appending
			// it. The stream therefore reads count first, then string, even though the count was
			// computed last.
			_ret = destBuf.writeUInt32( (uint)_iCount, iUsedSize1);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			// The same reserve, write, terminate and fill-in sequence repeats for each of the
			// remaining eight strings. Each string has its own pair of saved offsets.
			int		iUsedSize3 = destBuf.getUsedSize();
			_ret = destBuf.reserve( 4);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int		iUsedSize4 = destBuf.getUsedSize();
			int len2 = TdrTypeUtil.cstrlen( szWave1_2);
			if (len2 > 92) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			_ret = destBuf.writeCString( szWave1_2, len2);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			_ret = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int _iCount2 = destBuf.getUsedSize() - iUsedSize4;
			_ret = destBuf.writeUInt32( (uint)_iCount2, iUsedSize3);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			int		iUsedSize5 = destBuf.getUsedSize();
			_ret = destBuf.reserve( 4);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int		iUsedSize6 = destBuf.getUsedSize();
			int len3 = TdrTypeUtil.cstrlen( szWave1_3);
			if (len3 > 92) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			_ret = destBuf.writeCString( szWave1_3, len3);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			_ret = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int _iCount3 = destBuf.getUsedSize() - iUsedSize6;
			_ret = destBuf.writeUInt32( (uint)_iCount3, iUsedSize5);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}

			// iZone2 goes out after the first group's three strings. Each zone is interleaved with
			// its own strings rather than all ints coming first.
			_ret = destBuf.writeInt32(iZone2);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int		iUsedSize7 = destBuf.getUsedSize();
			_ret = destBuf.reserve( 4);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int		iUsedSize8 = destBuf.getUsedSize();
			int len4 = TdrTypeUtil.cstrlen( szWave2_1);
			if (len4 > 92) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			_ret = destBuf.writeCString( szWave2_1, len4);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			_ret = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int _iCount4 = destBuf.getUsedSize() - iUsedSize8;
			_ret = destBuf.writeUInt32( (uint)_iCount4, iUsedSize7);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			int		iUsedSize9 = destBuf.getUsedSize();
			_ret = destBuf.reserve( 4);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int		iUsedSize10 = destBuf.getUsedSize();
			int len5 = TdrTypeUtil.cstrlen( szWave2_2);
			if (len5 > 92) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			_ret = destBuf.writeCString( szWave2_2, len5);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			_ret = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int _iCount5 = destBuf.getUsedSize() - iUsedSize10;
			_ret = destBuf.writeUInt32( (uint)_iCount5, iUsedSize9);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			int		iUsedSize11 = destBuf.getUsedSize();
			_ret = destBuf.reserve( 4);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int		iUsedSize12 = destBuf.getUsedSize();
			int len6 = TdrTypeUtil.cstrlen( szWave2_3);
			if (len6 > 92) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			_ret = destBuf.writeCString( szWave2_3, len6);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			_ret = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int _iCount6 = destBuf.getUsedSize() - iUsedSize12;
			_ret = destBuf.writeUInt32( (uint)_iCount6, iUsedSize11);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}

			_ret = destBuf.writeInt32(iZone3);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int		iUsedSize13 = destBuf.getUsedSize();
			_ret = destBuf.reserve( 4);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int		iUsedSize14 = destBuf.getUsedSize();
			int len7 = TdrTypeUtil.cstrlen( szWave3_1);
			if (len7 > 92) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			_ret = destBuf.writeCString( szWave3_1, len7);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			_ret = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int _iCount7 = destBuf.getUsedSize() - iUsedSize14;
			_ret = destBuf.writeUInt32( (uint)_iCount7, iUsedSize13);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			int		iUsedSize15 = destBuf.getUsedSize();
			_ret = destBuf.reserve( 4);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int		iUsedSize16 = destBuf.getUsedSize();
			int len8 = TdrTypeUtil.cstrlen( szWave3_2);
			if (len8 > 92) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			_ret = destBuf.writeCString( szWave3_2, len8);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			_ret = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int _iCount8 = destBuf.getUsedSize() - iUsedSize16;
			_ret = destBuf.writeUInt32( (uint)_iCount8, iUsedSize15);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			int		iUsedSize17 = destBuf.getUsedSize();
			_ret = destBuf.reserve( 4);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int		iUsedSize18 = destBuf.getUsedSize();
			int len9 = TdrTypeUtil.cstrlen( szWave3_3);
			if (len9 > 92) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			_ret = destBuf.writeCString( szWave3_3, len9);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			_ret = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			int _iCount9 = destBuf.getUsedSize() - iUsedSize18;
			_ret = destBuf.writeUInt32( (uint)_iCount9, iUsedSize17);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}

			// Every failure path has already returned, so _ret here is TDR_NO_ERROR.
			return _ret;
		}
		
		/// <summary>
		/// Same checks and wrapping as the pack wrapper, but reading through a TdrReadBuf.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			
			TdrError.ErrorType _ret = unpack( ref srcBuf, cutVer);

			// Unlike pack, usedSize is set even when unpacking fails, so it reports how far
			// reading got before the error.
			usedSize = srcBuf.getUsedSize();
			return _ret;
		}
		
		/// <summary>
		/// Reads the layout pack writes and overwrites the fields in place. If a step fails, fields
		/// read before it keep their new values and later fields keep their old ones. A failed
		/// unpack therefore leaves the object mixed.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ( cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) {
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			_ret = srcBuf.readInt32( ref iID);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = srcBuf.readInt32( ref iType);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = srcBuf.readInt32( ref iZone1);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			// Each string's 4-byte count includes its content plus the terminator, as pack writes
			// it.
			uint stLEN1 = 0;
			_ret = srcBuf.readUInt32( ref stLEN1);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			// Three checks come before the string read. The count must fit in the unread bytes,
			// must not exceed the 93-byte field, and must be at least 1 for the terminator. A
			// count of 0, or any count above 93, is refused before any string byte is consumed.
			if ( stLEN1 > srcBuf.getLeftSize() ) {
				return	TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( stLEN1 > szWave1_1.GetLength(0) ) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ( 1 > stLEN1) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			// Reads exactly stLEN1 bytes into the front of szWave1_1.
			_ret = srcBuf.readCString( ref szWave1_1, (int)stLEN1);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			// The last byte read must be the terminator pack wrote. With stLEN1 = 4, this checks
			// szWave1_1[3].
			if (szWave1_1[stLEN1 - 1] != 0) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Also rejects an embedded zero. For stLEN1 = 4 holding 'a', 0, 'c', 0, the last-byte
			// check passes, but cstrlen gives 1, and 1 + 1 = 2 differs from 4.
			int checkLen1 = TdrTypeUtil.cstrlen(szWave1_1) + 1;
			if (stLEN1 != checkLen1)  {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}		

			// The same count read, bound checks, string read and terminator checks repeat for each
			// of the other eight strings.
			uint stLEN2 = 0;
			_ret = srcBuf.readUInt32( ref stLEN2);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			if ( stLEN2 > srcBuf.getLeftSize() ) {
				return	TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( stLEN2 > szWave1_2.GetLength(0) ) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ( 1 > stLEN2) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			_ret = srcBuf.readCString( ref szWave1_2, (int)stLEN2);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			if (szWave1_2[stLEN2 - 1] != 0) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int checkLen2 = TdrTypeUtil.cstrlen(szWave1_2) + 1;
			if (stLEN2 != checkLen2)  {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}		

			uint stLEN3 = 0;
			_ret = srcBuf.readUInt32( ref stLEN3);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			if ( stLEN3 > srcBuf.getLeftSize() ) {
				return	TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( stLEN3 > szWave1_3.GetLength(0) ) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ( 1 > stLEN3) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			_ret = srcBuf.readCString( ref szWave1_3, (int)stLEN3);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			if (szWave1_3[stLEN3 - 1] != 0) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int checkLen3 = TdrTypeUtil.cstrlen(szWave1_3) + 1;
			if (stLEN3 != checkLen3)  {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// iZone2 is read between the first and second string groups, matching pack's order.
			_ret = srcBuf.readInt32( ref iZone2);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			uint stLEN4 = 0;
			_ret = srcBuf.readUInt32( ref stLEN4);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			if ( stLEN4 > srcBuf.getLeftSize() ) {
				return	TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( stLEN4 > szWave2_1.GetLength(0) ) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ( 1 > stLEN4) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			_ret = srcBuf.readCString( ref szWave2_1, (int)stLEN4);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			if (szWave2_1[stLEN4 - 1] != 0) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int checkLen4 = TdrTypeUtil.cstrlen(szWave2_1) + 1;
			if (stLEN4 != checkLen4)  {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}		

			uint stLEN5 = 0;
			_ret = srcBuf.readUInt32( ref stLEN5);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			if ( stLEN5 > srcBuf.getLeftSize() ) {
				return	TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( stLEN5 > szWave2_2.GetLength(0) ) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ( 1 > stLEN5) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			_ret = srcBuf.readCString( ref szWave2_2, (int)stLEN5);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			if (szWave2_2[stLEN5 - 1] != 0) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int checkLen5 = TdrTypeUtil.cstrlen(szWave2_2) + 1;
			if (stLEN5 != checkLen5)  {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}		

			uint stLEN6 = 0;
			_ret = srcBuf.readUInt32( ref stLEN6);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			if ( stLEN6 > srcBuf.getLeftSize() ) {
				return	TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( stLEN6 > szWave2_3.GetLength(0) ) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ( 1 > stLEN6) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			_ret = srcBuf.readCString( ref szWave2_3, (int)stLEN6);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			if (szWave2_3[stLEN6 - 1] != 0) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int checkLen6 = TdrTypeUtil.cstrlen(szWave2_3) + 1;
			if (stLEN6 != checkLen6)  {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			_ret = srcBuf.readInt32( ref iZone3);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			uint stLEN7 = 0;
			_ret = srcBuf.readUInt32( ref stLEN7);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			if ( stLEN7 > srcBuf.getLeftSize() ) {
				return	TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( stLEN7 > szWave3_1.GetLength(0) ) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ( 1 > stLEN7) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			_ret = srcBuf.readCString( ref szWave3_1, (int)stLEN7);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			if (szWave3_1[stLEN7 - 1] != 0) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int checkLen7 = TdrTypeUtil.cstrlen(szWave3_1) + 1;
			if (stLEN7 != checkLen7)  {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}		

			uint stLEN8 = 0;
			_ret = srcBuf.readUInt32( ref stLEN8);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			if ( stLEN8 > srcBuf.getLeftSize() ) {
				return	TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( stLEN8 > szWave3_2.GetLength(0) ) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ( 1 > stLEN8) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			_ret = srcBuf.readCString( ref szWave3_2, (int)stLEN8);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			if (szWave3_2[stLEN8 - 1] != 0) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int checkLen8 = TdrTypeUtil.cstrlen(szWave3_2) + 1;
			if (stLEN8 != checkLen8)  {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}		

			uint stLEN9 = 0;
			_ret = srcBuf.readUInt32( ref stLEN9);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			if ( stLEN9 > srcBuf.getLeftSize() ) {
				return	TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( stLEN9 > szWave3_3.GetLength(0) ) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ( 1 > stLEN9) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			_ret = srcBuf.readCString( ref szWave3_3, (int)stLEN9);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			if (szWave3_3[stLEN9 - 1] != 0) {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int checkLen9 = TdrTypeUtil.cstrlen(szWave3_3) + 1;
			if (stLEN9 != checkLen9)  {
				return	TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Every failure path has already returned, so this is TDR_NO_ERROR.
			return _ret;
		}
		
		/// <summary>
		/// Same wrapper shape as unpack. It validates the array, reads through a TdrReadBuf limited
		/// to size, and reports usedSize whether or not load succeeds.
		/// </summary>
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);

			TdrError.ErrorType _ret = load( ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return _ret;
		}
		
		/// <summary>
		/// Uses the same field order as unpack, but each string is read as a full 93-byte block
		/// with no count before it and no terminator or length checks. When every string read takes
		/// its full 93 bytes, a complete record spans 5*4 + 9*93 = 857 bytes.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer) {
			// disableEndian is called on srcBuf only here, before any read. pack and unpack never
			// call it.
			srcBuf.disableEndian();

			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ( cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) {
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			_ret = srcBuf.readInt32( ref iID);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = srcBuf.readInt32( ref iType);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = srcBuf.readInt32( ref iZone1);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			// This 93 matches the constructor's array size and pack's limit of 92 plus a
			// terminator. A change to one of these must be made to all three.
			int iLEN1 = 93;
			_ret = srcBuf.readCString( ref szWave1_1, iLEN1);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			int iLEN2 = 93;
			_ret = srcBuf.readCString( ref szWave1_2, iLEN2);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			int iLEN3 = 93;
			_ret = srcBuf.readCString( ref szWave1_3, iLEN3);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}

			// As in unpack, each zone int is read between its neighbouring string groups.
			_ret = srcBuf.readInt32( ref iZone2);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			int iLEN4 = 93;
			_ret = srcBuf.readCString( ref szWave2_1, iLEN4);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			int iLEN5 = 93;
			_ret = srcBuf.readCString( ref szWave2_2, iLEN5);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			int iLEN6 = 93;
			_ret = srcBuf.readCString( ref szWave2_3, iLEN6);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}

			_ret = srcBuf.readInt32( ref iZone3);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			int iLEN7 = 93;
			_ret = srcBuf.readCString( ref szWave3_1, iLEN7);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			int iLEN8 = 93;
			_ret = srcBuf.readCString( ref szWave3_2, iLEN8);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			int iLEN9 = 93;
			_ret = srcBuf.readCString( ref szWave3_3, iLEN9);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}

			return _ret;
		}
		
		/// <summary>
		/// Builds a fresh TdrVisualBuf, fills it, and hands its text back in buffer. The text is
		/// returned even when an error stopped output partway.
		/// </summary>
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType _ret = visualize( ref destBuf, indent, separator);
			
			// Assigned unconditionally, so after an error buffer holds only the entries appended
			// before the failure.
			buffer = destBuf.getVisualBuf();
			
			return _ret;
			
		}

		/// <summary>
		/// Appends one labelled entry per field, in serialized order, using the given indent and
		/// separator. Ints use the "{0:d}" format, and strings go through printString. The first
		/// failing append ends the method.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			_ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iZone1]", "{0:d}", iZone1);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			// Strings are passed as their whole 93-byte arrays. How much of each printString shows
			// is decided inside that call.
			_ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szWave1_1]", szWave1_1);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szWave1_2]", szWave1_2);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szWave1_3]", szWave1_3);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iZone2]", "{0:d}", iZone2);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szWave2_1]", szWave2_1);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szWave2_2]", szWave2_2);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szWave2_3]", szWave2_3);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iZone3]", "{0:d}", iZone3);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szWave3_1]", szWave3_1);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szWave3_2]", szWave3_2);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			_ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szWave3_3]", szWave3_3);
			if ( _ret != TdrError.ErrorType.TDR_NO_ERROR ) {
				return _ret;
			}
			
			return _ret;

		}

		/// <summary>
		/// Wraps buffer in a TdrReadBuf and asks the inner overload for a size. The result is
		/// either the buffer-parameter error or the inner overload's fixed error.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			
			TdrError.ErrorType _ret = getSizeInfo( srcBuf, ref sizeInfo);
			
			return _ret;
		}

		/// <summary>
		/// Reads nothing and returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call, leaving sizeInfo
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
