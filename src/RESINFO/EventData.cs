/*
 * Serializes one event record. The record holds a uint ID, a 93-byte name, four buff IDs, a
 * trigger phase and a panel type byte, a pop rate, an unlock level, and icon-name and description
 * strings of 256 bytes each. The record can be written to or read from a byte buffer, or rendered
 * as readable text. pack writes each string as a 4-byte byte count, the string bytes and a 0
 * terminator, and unpack checks those counts against the buffer and the array capacities. load
 * reads the same field order but takes each string at its fixed capacity, with no count. Every
 * method stops at the first error code that is not TDR_NO_ERROR.
 */
namespace RESINFO
{
    using tsf4g_tdr_csharp;

    public class EventData : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// All four entries are written and read in every format, with no separate count on the
        /// wire.
        /// </summary>
        public int[] BuffIDs;
        public byte bPanelType;
        public byte bTriggerPhase;
        public uint dwID;
        public uint dwUnlockLevel;
        public int iPopRate;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// szName holds 0x5d bytes, while szIconName and szDesc hold 0x100 each. These capacities
        /// set the length limits in pack and unpack.
        /// </summary>
        public byte[] szDesc;
        public byte[] szIconName;
        public byte[] szName;

        public EventData()
        {
            this.szName = new byte[0x5d];
            this.BuffIDs = new int[4];
            this.szIconName = new byte[0x100];
            this.szDesc = new byte[0x100];
        }

        /// <summary>
        /// Returns success and does nothing else, because the constructor has already allocated
        /// every array.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Validates the buffer, then hands off to the overload below. That overload always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
            return sizeInfo2;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize is set from the read buffer whether or not load succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Field order is dwID, szName, BuffIDs, bTriggerPhase, iPopRate, dwUnlockLevel,
        /// bPanelType, szIconName, szDesc. This differs from the declaration order, and pack,
        /// unpack and visualize use the same sequence. A field moved in one method must be moved in
        /// all of them.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Any cutVer of 0 or above CURRVERSION becomes CURRVERSION. Both constants are 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref this.dwID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Passes the capacity 0x5d rather than a length read from the buffer. That is the
            // difference from unpack.
            ret = srcBuf.readCString(ref this.szName, 0x5d);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // An error on any element returns at once, leaving dwID, szName and the elements
            // already read overwritten.
            for (int i = 0; i < 4; i++)
            {
                ret = srcBuf.readInt32(ref this.BuffIDs[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = srcBuf.readUInt8(ref this.bTriggerPhase);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iPopRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref this.dwUnlockLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bPanelType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Both strings are read against their 256-byte capacities, in icon-then-description
            // order.
            ret = srcBuf.readCString(ref this.szIconName, 0x100);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readCString(ref this.szDesc, 0x100);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// On failure, buffer and usedSize are left as the caller passed them. On success, buffer
        /// is replaced by the write buffer's start and usedSize is set.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType error = this.pack(ref destBuf, cutVer);
            if (error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return error;
        }

        /// <summary>
        /// Each of the three strings is written with the same pattern: reserve a 4-byte slot, write
        /// the bytes, add a 0 terminator, then store the byte count in the slot.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeUInt32(this.dwID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Records the slot position before reserving, so the count can be written there after
            // the name's size is known.
            int nameSizePos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int nameStart = destBuf.getUsedSize();
            int nameLen = TdrTypeUtil.cstrlen(this.szName);
            // 0x5d is 93, so the name can be at most 92 characters and its 0 terminator. That
            // makes a count of at most 93, matching unpack's capacity check.
            if (nameLen >= 0x5d)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szName, nameLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The count covers the text plus the terminator. A 5-character name gives nameSize 6.
            int nameSize = destBuf.getUsedSize() - nameStart;
            ret = destBuf.writeUInt32((uint) nameSize, nameSizePos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // BuffIDs, bTriggerPhase, iPopRate, dwUnlockLevel and bPanelType follow at their fixed
            // widths, with no counts.
            for (int i = 0; i < 4; i++)
            {
                ret = destBuf.writeInt32(this.BuffIDs[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = destBuf.writeUInt8(this.bTriggerPhase);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iPopRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwUnlockLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(this.bPanelType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The icon name uses the same reserve-then-fill-in pattern, with a limit of 255
            // characters for its 256-byte array.
            int iconNameSizePos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int iconNameStart = destBuf.getUsedSize();
            int iconNameLen = TdrTypeUtil.cstrlen(this.szIconName);
            if (iconNameLen >= 0x100)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szIconName, iconNameLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int iconNameSize = destBuf.getUsedSize() - iconNameStart;
            ret = destBuf.writeUInt32((uint) iconNameSize, iconNameSizePos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The description is the last field and uses the same pattern as the icon name.
            int descSizePos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int descStart = destBuf.getUsedSize();
            int descLen = TdrTypeUtil.cstrlen(this.szDesc);
            if (descLen >= 0x100)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szDesc, descLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int descSize = destBuf.getUsedSize() - descStart;
            // Writes the count at the reserved position. Only this slot changes, and the data
            // already written after it stays in place.
            ret = destBuf.writeUInt32((uint) descSize, descSizePos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// usedSize reports the bytes consumed even when unpack returns an error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Reads the layout that pack writes. Each string is checked in the same order: the count
        /// must fit in the unread bytes, must not exceed the array length, and must be at least 1.
        /// Only then is the string read.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt32(ref this.dwID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The 4-byte count written by pack comes straight after dwID.
            uint nameSize = 0;
            ret = srcBuf.readUInt32(ref nameSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The length must be at least 1 so that the index nameSize - 1 below is valid.
            if (nameSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (nameSize > this.szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > nameSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads exactly nameSize bytes into szName, from the start of the array.
            ret = srcBuf.readCString(ref this.szName, (int) nameSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The last counted byte must be the 0 that pack appends.
            if (this.szName[((int) nameSize) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The count must equal the text length plus one. For count 6, "hello\0" passes (5 +
            // 1), while "he\0lo\0" gives 3 and fails, so text with a NUL inside it is rejected.
            int nameRealSize = TdrTypeUtil.cstrlen(this.szName) + 1;
            if (nameSize != nameRealSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            for (int i = 0; i < 4; i++)
            {
                ret = srcBuf.readInt32(ref this.BuffIDs[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = srcBuf.readUInt8(ref this.bTriggerPhase);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iPopRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref this.dwUnlockLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bPanelType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The icon name's count and checks follow the same rules as the name, against a
            // capacity of 256.
            uint iconNameSize = 0;
            ret = srcBuf.readUInt32(ref iconNameSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (iconNameSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (iconNameSize > this.szIconName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iconNameSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref this.szIconName, (int) iconNameSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The final byte must be 0, and the cstrlen check below must agree with the count.
            if (this.szIconName[((int) iconNameSize) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iconNameRealSize = TdrTypeUtil.cstrlen(this.szIconName) + 1;
            if (iconNameSize != iconNameRealSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The description's count is checked the same way, and the description is the last
            // field read.
            uint descSize = 0;
            ret = srcBuf.readUInt32(ref descSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (descSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (descSize > this.szDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > descSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref this.szDesc, (int) descSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (this.szDesc[((int) descSize) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // For example, count 1 with a single 0 byte passes, because cstrlen 0 + 1 = 1. That is
            // how an empty description arrives.
            int descRealSize = TdrTypeUtil.cstrlen(this.szDesc) + 1;
            if (descSize != descRealSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return ret;
        }

        /// <summary>
        /// The caller receives whatever text was rendered, even if an error stopped the output
        /// partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType error = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return error;
        }

        /// <summary>
        /// Prints the fields in wire order, each through a labelled helper call.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", new object[] { this.dwID });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // Prints the "[BuffIDs]" label with the element count 4. The loop below then adds each
            // value after a leading space, and the separator ends the entry.
            error = TdrBufUtil.printArray(ref destBuf, indent, separator, "[BuffIDs]", (long) 4L);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            for (int i = 0; i < 4; i++)
            {
                error = destBuf.sprintf(" {0:d}", new object[] { this.BuffIDs[i] });
                if (error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return error;
                }
            }
            // Without this, the next field's output would follow the last buff ID with no
            // separator between them.
            error = destBuf.sprintf("{0}", new object[] { separator });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTriggerPhase]", "{0:d}", new object[] { this.bTriggerPhase });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPopRate]", "{0:d}", new object[] { this.iPopRate });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUnlockLevel]", "{0:d}", new object[] { this.dwUnlockLevel });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPanelType]", "{0:d}", new object[] { this.bPanelType });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconName]", this.szIconName);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }
    }
}
