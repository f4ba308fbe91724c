/*
 * Holds one record and moves it between objects and tsf4g TDR byte buffers. The record is an id, a
 * 93-byte zero-terminated string, five groups of three ints and two more ints. pack and unpack use
 * a layout where the string carries a 4-byte length prefix and only its used bytes. load reads a
 * fixed-width layout where the string always takes 93 bytes. Each byte[] entry point checks the
 * array, wraps it in a TDR buffer and hands off to the buffer overload. Every path walks the
 * fields in the same declared order, so adding, removing or reordering a field means changing
 * pack, unpack, load and visualize together.
 */
namespace RESINFO {
    // Class: ClanSkillData
    public class ClanSkillData : tsf4g_csharp_interface {
        // The member variable of the class
        public int iID;
        /// <summary>
        /// The 93-byte capacity is a hard limit in every path. pack accepts at most 92 content
        /// bytes so the terminator still fits. unpack rejects a recorded size above 93. load always
        /// consumes exactly 93 bytes for this field.
        /// </summary>
        public byte[] szIcon = new byte[93];
        /// <summary>
        /// The fifteen level fields are serialized as Skill, EXP, Time for level 1, then the same
        /// three for levels 2 through 5. Each is a signed 32-bit value.
        /// </summary>
        public int iLevel1Skill;
        public int iLevel1EXP;
        public int iLevel1Time;
        public int iLevel2Skill;
        public int iLevel2EXP;
        public int iLevel2Time;
        public int iLevel3Skill;
        public int iLevel3EXP;
        public int iLevel3Time;
        public int iLevel4Skill;
        public int iLevel4EXP;
        public int iLevel4Time;
        public int iLevel5Skill;
        public int iLevel5EXP;
        public int iLevel5Time;
        public int iDataType;
        public int iSkillLevel;
        // The constructor of the class
        public ClanSkillData() {
        }
        // The member method of the class
        public tsf4g_tdr_csharp.TdrError.ErrorType construct () {
            // Sets the id, all fifteen level fields, iDataType and iSkillLevel to 1 and leaves
            // szIcon as it is. It cannot fail, so it always returns TDR_NO_ERROR.
            tsf4g_tdr_csharp.TdrError.ErrorType _unpackRetCode1 = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;

            this.iID = 0x1 ;
            this.iLevel1Skill = 0x1 ;
            this.iLevel1EXP = 0x1 ;
            this.iLevel1Time = 0x1 ;
            this.iLevel2Skill = 0x1 ;
            this.iLevel2EXP = 0x1 ;
            this.iLevel2Time = 0x1 ;
            this.iLevel3Skill = 0x1 ;
            this.iLevel3EXP = 0x1 ;
            this.iLevel3Time = 0x1 ;
            this.iLevel4Skill = 0x1 ;
            this.iLevel4EXP = 0x1 ;
            this.iLevel4Time = 0x1 ;
            this.iLevel5Skill = 0x1 ;
            this.iLevel5EXP = 0x1 ;
            this.iLevel5Time = 0x1 ;
            this.iDataType = 0x1 ;
            this.iSkillLevel = 0x1 ;

            return _unpackRetCode1 ;
        }
        /// <summary>
        /// The array is rejected if it is null or empty, or if size exceeds its length; size may be
        /// smaller than the array. buffer and usedSize are only assigned when the inner pack
        /// succeeds. On any error the caller's variables keep their old values, even though bytes
        /// may already have been written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
            if ((( buffer == null) || ( 0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0)))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size) ;
            tsf4g_tdr_csharp.TdrError.ErrorType _packRetCode1 = this.pack(ref destBuf,cutVer) ;
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == _packRetCode1)) {
                buffer  = destBuf.getBeginPtr() ;
                usedSize = destBuf.getUsedSize();
            }
            return  _packRetCode1 ;

        }
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so every method's version handling collapses to
        /// 1. A cutVer of 0 becomes 1, a cutVer of 5 is clamped down to 1, and 1 stays 1. With
        /// these values the TDR_ERR_CUTVER_TOO_SMALL branch can never be taken.
        /// </summary>
        public static readonly uint BASEVERSION = 0x1 ;
        public static readonly uint CURRVERSION = 0x1 ;
        /// <summary>
        /// Writes the id, the length-prefixed szIcon, then the seventeen remaining ints in declared
        /// order. Each write is checked, and the first failure is returned at once, leaving destBuf
        /// holding a partial record. For an icon of "abc" the record is 4 + 4 + 4 + 68 = 80 bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer ) {
            tsf4g_tdr_csharp.TdrError.ErrorType _packRetCode1 = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;

			// Treats 0 as "use the current version" and clamps anything newer than this class
			// knows down to CURRVERSION.
			if ( 0x0 == cutVer || CURRVERSION  < cutVer ) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iID)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			// The length of szIcon is not known until after it is written. So its position is
			// remembered here and 4 bytes are reserved, to be filled in once the string is out.
			int _iTmpCulSizePos0= destBuf.getUsedSize() ;
			_packRetCode1 =  destBuf.reserve(0x4);
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			// Marks where the string bytes start, so the bytes written for the string can be
			// measured afterwards.
			int _iTmpCulSize0 = destBuf.getUsedSize() ;
			int _szIconCStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szIcon) ;
			// cstrlen counts bytes up to the first zero. If no zero occurs within the 93 bytes, or
			// all 93 are non-zero, there is no room left for the terminator and packing stops.
			if ((_szIconCStrLen  >= 93)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG ;
			}

			_packRetCode1 = destBuf.writeCString(this.szIcon,_szIconCStrLen) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			// Appends the terminating zero byte after the content, and the recorded size counts
			// it. unpack depends on this, because it requires the last counted byte to be zero.
			_packRetCode1 = destBuf.writeUInt8((byte)0x0) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			// Measures content plus terminator and writes that count back into the slot reserved
			// earlier, without moving the write position. For "abc" the count is 3 + 1 = 4. An
			// empty string gives 1, which is the smallest size unpack accepts.
			uint _szIconSize = (uint)(destBuf.getUsedSize() - _iTmpCulSize0) ;
			_packRetCode1 = destBuf.writeUInt32(_szIconSize,_iTmpCulSizePos0) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel1Skill)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel1EXP)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel1Time)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel2Skill)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel2EXP)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel2Time)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel3Skill)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel3EXP)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel3Time)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel4Skill)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel4EXP)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel4Time)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel5Skill)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel5EXP)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iLevel5Time)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iDataType)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}

			_packRetCode1 = destBuf.writeInt32((int)(this.iSkillLevel)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _packRetCode1)) {
				return  _packRetCode1 ;
			}


            return  _packRetCode1 ;
        }
        /// <summary>
        /// Validates the array the same way pack does. Unlike pack, usedSize is assigned whether or
        /// not the inner unpack succeeds, so on failure it shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
            if ((( buffer == null) || ( 0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0)))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size) ;
            tsf4g_tdr_csharp.TdrError.ErrorType _unpackRetCode1 = this.unpack(ref srcBuf,cutVer) ;
            usedSize = srcBuf.getUsedSize() ;

            return  _unpackRetCode1 ;

        }
        /// <summary>
        /// Reads fields straight into this object in pack's order. Fields are overwritten as they
        /// are read, so a failure partway leaves the earlier fields holding new values and the
        /// later ones holding old values. Version handling matches pack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer ) {
            tsf4g_tdr_csharp.TdrError.ErrorType _unpackRetCode1 = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;

			if ( 0x0 == cutVer || CURRVERSION  < cutVer ) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iID) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			// The 4-byte size that pack back-filled, counting the string bytes plus the
			// terminator.
			uint _szIconSize = 0x0 ;
			_unpackRetCode1 = srcBuf.readUInt32(ref _szIconSize) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			// The checks below run before any string bytes are read. A size larger than what
			// remains in the buffer, larger than the 93-byte field, or zero ends the read without
			// touching szIcon.
			if ((_szIconSize > srcBuf.getLeftSize())) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ ;
			}

			if (((int)_szIconSize  > this.szIcon.GetLength(0))) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG ;
			}

			// A packed string always carries at least its terminator, so a size of 0 cannot come
			// from pack and is refused.
			if ((0x1  > _szIconSize)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL ;
			}

			// Copies exactly the recorded number of bytes into the start of szIcon.
			_unpackRetCode1 = srcBuf.readCString(ref this.szIcon,(int)_szIconSize) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			// The last byte counted by the size must be the terminator. For example, a size of 3
			// over the bytes "abc" fails here.
			if ((0x0 !=this.szIcon[(int)_szIconSize-0x1])) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT ;
			}

			// The size-1 byte is known to be zero, so cstrlen is at most size-1. Equality
			// therefore means there is no earlier zero inside the string. Bytes "ab\0\0" with size
			// 4 give cstrlen 2, so 2 + 1 = 3, which does not match 4, and the record is rejected.
			int _szIconCStrLen = (int)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szIcon) + 0x1) ;
			if ((_szIconSize !=_szIconCStrLen)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT ;
			}

			// The remaining seventeen ints follow in the same order pack wrote them. Each one
			// returns on its first read error.
			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel1Skill) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel1EXP) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel1Time) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel2Skill) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel2EXP) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel2Time) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel3Skill) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel3EXP) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel3Time) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel4Skill) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel4EXP) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel4Time) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel5Skill) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel5EXP) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iLevel5Time) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iDataType) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}

			_unpackRetCode1 = srcBuf.readInt32(ref this.iSkillLevel) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _unpackRetCode1)) {
				return  _unpackRetCode1 ;
			}


            return  _unpackRetCode1 ;
        }
        /// <summary>
        /// Same validation as unpack. usedSize is again set regardless of the result, which lets a
        /// caller see how many bytes of the fixed layout were consumed before an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
            if ((( buffer == null) || ( 0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0)))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size) ;
            tsf4g_tdr_csharp.TdrError.ErrorType _loadRetCode = this.load(ref srcBuf,cutVer) ;
            usedSize = srcBuf.getUsedSize() ;
            return  _loadRetCode ;

        }
        /// <summary>
        /// Reads the fixed-width layout, which has no length prefix. The id, then 93 bytes for
        /// szIcon, then seventeen ints, for a total of 4 + 93 + 68 = 165 bytes per record.
        /// disableEndian is called on the caller's buffer before anything else, including the
        /// version check. unpack does not call it. A failure partway leaves this object partly
        /// updated, as in unpack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer ) {
            srcBuf.disableEndian() ;

            tsf4g_tdr_csharp.TdrError.ErrorType _loadRetCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;

			if ( 0x0 == cutVer || CURRVERSION  < cutVer ) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iID) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			// 0x5d is 93, the full capacity of szIcon. The whole field is read regardless of where
			// the string's zero byte falls. Unlike unpack, nothing here checks for a terminator or
			// an embedded length.
			int _szIconStrLen =0x5d ;
			_loadRetCode = srcBuf.readCString(ref this.szIcon,_szIconStrLen) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			// These ints are read in the same order pack and unpack use. Only the string's
			// encoding differs between the two layouts.
			_loadRetCode = srcBuf.readInt32(ref this.iLevel1Skill) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel1EXP) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel1Time) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel2Skill) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel2EXP) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel2Time) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel3Skill) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel3EXP) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel3Time) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel4Skill) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel4EXP) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel4Time) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel5Skill) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel5EXP) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iLevel5Time) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iDataType) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}

			_loadRetCode = srcBuf.readInt32(ref this.iSkillLevel) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _loadRetCode)) {
				return  _loadRetCode ;
			}


            return  _loadRetCode ;
        }
        /// <summary>
        /// Starts from a new, empty TdrVisualBuf on each call, so the output contains only this
        /// record. buffer is assigned whatever text was produced even when a field fails to print.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref string buffer,int indent,char separator ) {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuff = new tsf4g_tdr_csharp.TdrVisualBuf() ;
            tsf4g_tdr_csharp.TdrError.ErrorType _visualizeRetCode = this.visualize(ref visualBuff,indent,separator) ;
            buffer = visualBuff.getVisualBuf();
            return  _visualizeRetCode ;

        }
        /// <summary>
        /// Emits one labelled entry per field in declared order. The ints use the "{0:d}" decimal
        /// format and szIcon goes through printString. Output stops at the first field whose print
        /// call reports an error, and that error is returned.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int indent, char separator ) {
            tsf4g_tdr_csharp.TdrError.ErrorType _visualizeRetCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iID]","{0:d}",(int)(this.iID)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf,indent,separator,"[szIcon]",this.szIcon) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel1Skill]","{0:d}",(int)(this.iLevel1Skill)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel1EXP]","{0:d}",(int)(this.iLevel1EXP)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel1Time]","{0:d}",(int)(this.iLevel1Time)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel2Skill]","{0:d}",(int)(this.iLevel2Skill)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel2EXP]","{0:d}",(int)(this.iLevel2EXP)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel2Time]","{0:d}",(int)(this.iLevel2Time)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel3Skill]","{0:d}",(int)(this.iLevel3Skill)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel3EXP]","{0:d}",(int)(this.iLevel3EXP)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel3Time]","{0:d}",(int)(this.iLevel3Time)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel4Skill]","{0:d}",(int)(this.iLevel4Skill)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel4EXP]","{0:d}",(int)(this.iLevel4EXP)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel4Time]","{0:d}",(int)(this.iLevel4Time)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel5Skill]","{0:d}",(int)(this.iLevel5Skill)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel5EXP]","{0:d}",(int)(this.iLevel5EXP)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel5Time]","{0:d}",(int)(this.iLevel5Time)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iDataType]","{0:d}",(int)(this.iDataType)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}

			_visualizeRetCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSkillLevel]","{0:d}",(int)(this.iSkillLevel)) ;
			if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _visualizeRetCode)) {
				return  _visualizeRetCode ;
			}


            return  _visualizeRetCode ;
        }
        /// <summary>
        /// Checks the array like the other entry points and wraps it in a read buffer. The result
        /// comes entirely from the overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if ((( buffer == null) || ( 0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0)))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
            }

            tsf4g_tdr_csharp.TdrReadBuf ttTdrReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size) ;
            tsf4g_tdr_csharp.TdrError.ErrorType _getSizeInfoRetCode = getSizeInfo(ttTdrReadBuf,ref sizeInfo);
            return  _getSizeInfoRetCode ;
        }
        /// <summary>
        /// Ignores srcBuf and leaves sizeInfo unchanged. Every call, through either overload,
        /// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so a caller cannot use this method to find a
        /// record's length before reading it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
        }
    }
}
