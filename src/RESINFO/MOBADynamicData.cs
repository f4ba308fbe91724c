/*
 * Holds one record of 31 signed 32-bit integers and converts it to and from a binary buffer and a
 * readable text dump, using the TDR buffer types from tsf4g_tdr_csharp. pack writes the fields in
 * one fixed order through a TdrWriteBuf, and unpack and load read them back in that same order
 * from a TdrReadBuf, with load first calling disableEndian on the buffer. Each byte-array or
 * string overload checks or wraps its argument and then hands off to the overload that works on
 * the buffer object. Every method stops at the first error code it gets, so a failed read can
 * leave the record partly overwritten. The field order in pack, unpack, load and visualize must
 * stay identical for data to round-trip.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Implements tsf4g_csharp_interface with public fields and no other instance state. The
    /// version handling below never changes which fields are moved, so every call writes, reads or
    /// prints all 31 values.
    /// </summary>
    public class MOBADynamicData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Leaves every field at the C# default of 0; nothing is set up here or in construct.
        /// </summary>
        public MOBADynamicData()
        {
        }


        /// <summary>
        /// Lowest layout version a caller may ask for; pack, unpack and load return
        /// TDR_ERR_CUTVER_TOO_SMALL for a cutVer below this after they clamp it.
        /// </summary>
        public static readonly uint BASEVERSION = 0x00000001;
        /// <summary>
        /// Newest layout version; a cutVer of 0, or any cutVer above this value, is replaced by it
        /// before the lower-bound check.
        /// </summary>
        public static readonly uint CURRVERSION = 0x00000001;
        /// <summary>
        /// Returns TDR_NO_ERROR and changes no field, so a record passed through construct keeps
        /// whatever values it already held.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Packs into a caller array: checks the array, wraps the first size bytes in a
        /// TdrWriteBuf, and delegates to the buffer overload.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array; a size equal to the
            // array length passes. With a 64-byte array and size 64 the check passes, but only 16
            // four-byte fields fit, so one of the later writes is the one that returns an error.
            if ( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // buffer and usedSize are replaced only on success; after a failure the caller's
                // array reference and usedSize are left as they were. On success usedSize reports
                // the bytes the writer used, 124 for this record when each Int32 takes four bytes.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }


        /// <summary>
        /// Writes the fields to destBuf one Int32 at a time, and the order of the calls below is
        /// what defines the binary layout.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
        {
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalises cutVer: 0 means newest, and any value above CURRVERSION is clamped down.
            // With both constants at 1, inputs 0, 1 and 7 all become 1. The value is only checked
            // here and is never used to skip a field.
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            // Guards the lower bound after clamping; returning here writes nothing to destBuf.
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    

            // iLevel comes first, at offset 0 of the record, so unpack and load must read it first
            // as well.
            ret=destBuf.writeInt32(this.iLevel);

            // Each write is checked at once. On an error the method returns that code and the
            // fields after it are not written, while the fields already written stay in destBuf.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            // This write and the next four, through iSrRESIS, fill offsets 4 to 23.
            ret=destBuf.writeInt32(this.iSrHP);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iSrATK);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iSrPOW);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iSrARMOR);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iSrRESIS);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            // This write and the next four, through iLrRESIS, fill offsets 24 to 43.
            ret=destBuf.writeInt32(this.iLrHP);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iLrATK);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iLrPOW);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iLrARMOR);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iLrRESIS);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            // This write and the next four, through iSuperRESIS, fill offsets 44 to 63.
            ret=destBuf.writeInt32(this.iSuperHP);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iSuperATK);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iSuperPOW);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iSuperARMOR);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iSuperRESIS);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            // This write and the next four, through iTowerRESIS, fill offsets 64 to 83.
            ret=destBuf.writeInt32(this.iTowerHP);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iTowerATK);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iTowerPOW);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iTowerARMOR);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iTowerRESIS);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            // This write and the next four, through iHqRESIS, fill offsets 84 to 103.
            ret=destBuf.writeInt32(this.iHqHP);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iHqATK);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iHqPOW);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iHqARMOR);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iHqRESIS);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            // This write and the next four, through iBarakRESIS, fill offsets 104 to 123, which
            // ends the record.
            ret=destBuf.writeInt32(this.iBarakHP);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iBarakATK);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iBarakPOW);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iBarakARMOR);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret=destBuf.writeInt32(this.iBarakRESIS);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            // Reaching this line means every write returned TDR_NO_ERROR, so ret holds that value.
            return ret;
        }

        /// <summary>
        /// Unpacks from a caller array: checks it the same way as pack, wraps the first size bytes
        /// in a TdrReadBuf, and delegates to the buffer overload.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer,  int size, ref int usedSize,uint cutVer)
        {
            if ( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
            // usedSize is set whether or not reading succeeded, so after an error it reports the
            // read buffer's used size at the point reading stopped. Unlike pack, the array
            // reference itself is never reassigned here.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the fields from srcBuf into this record in exactly the order pack writes them. If
        /// the order differed, values would land in the wrong fields and no error would report it.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
        {
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Same cutVer clamping as pack, so a caller can pass 0 to mean the newest layout.
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Values are read straight into this instance's fields. If the read of iTowerHP fails,
            // the 16 fields before it already hold new values and the fields after it keep their
            // old ones, so a failed call leaves a mixed record.
            ret = srcBuf.readInt32(ref this.iLevel );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            // Each read below is checked the same way: the first error code is returned and all
            // later reads are skipped.
            ret = srcBuf.readInt32(ref this.iSrHP );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSrATK );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSrPOW );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSrARMOR );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSrRESIS );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iLrHP );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iLrATK );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iLrPOW );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iLrARMOR );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iLrRESIS );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSuperHP );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSuperATK );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSuperPOW );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSuperARMOR );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSuperRESIS );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iTowerHP );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iTowerATK );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iTowerPOW );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iTowerARMOR );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iTowerRESIS );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iHqHP );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iHqATK );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iHqPOW );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iHqARMOR );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iHqRESIS );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iBarakHP );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iBarakATK );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iBarakPOW );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iBarakARMOR );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iBarakRESIS );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            // Reaching this line means every read succeeded, so ret is TDR_NO_ERROR.
            return ret;
        }

        /// <summary>
        /// Same wrapper shape and checks as the array overload of unpack, but it delegates to load.
        /// usedSize is again set even when loading fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer,  int size, ref int usedSize,uint cutVer)
        {
            if ( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads the same 31 fields in the same order as unpack; the only difference is the
        /// disableEndian call made before anything else.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
        {
            // This runs before the cutVer check and is not undone on return, so the caller's
            // srcBuf keeps the changed setting afterwards, even when the method returns
            // TDR_ERR_CUTVER_TOO_SMALL.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Version handling matches pack and unpack: 0 or a value above CURRVERSION becomes
            // CURRVERSION.
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // From here on the read sequence mirrors unpack field for field, and a failed read
            // leaves the record partly updated in the same way.
            ret = srcBuf.readInt32(ref this.iLevel );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSrHP );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSrATK );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSrPOW );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSrARMOR );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSrRESIS );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iLrHP );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iLrATK );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iLrPOW );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iLrARMOR );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iLrRESIS );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSuperHP );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSuperATK );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSuperPOW );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSuperARMOR );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iSuperRESIS );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iTowerHP );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iTowerATK );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iTowerPOW );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iTowerARMOR );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iTowerRESIS );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iHqHP );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iHqATK );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iHqPOW );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iHqARMOR );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iHqRESIS );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iBarakHP );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iBarakATK );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iBarakPOW );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iBarakARMOR );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    

            ret = srcBuf.readInt32(ref this.iBarakRESIS );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            // Every read succeeded if control reaches here.
            return ret;
        }

        /// <summary>
        /// Builds a text dump into a new TdrVisualBuf and copies its text to buffer. The text is
        /// copied even when a field fails to print, so buffer may then hold only the entries for
        /// the fields before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Appends one labelled entry per field through TdrBufUtil.printVariable, in the same order
        /// as the binary layout. indent and separator are passed unchanged to every call.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
            // Each entry is labelled with the field name in square brackets and formatted with
            // "{0:d}", the .NET decimal integer format, so a value of -5 prints as -5 and 1200
            // prints as 1200.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", this.iLevel);

            // Stops at the first print that fails and returns its code; later fields are not
            // printed.
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSrHP]", "{0:d}", this.iSrHP);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSrATK]", "{0:d}", this.iSrATK);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSrPOW]", "{0:d}", this.iSrPOW);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSrARMOR]", "{0:d}", this.iSrARMOR);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSrRESIS]", "{0:d}", this.iSrRESIS);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLrHP]", "{0:d}", this.iLrHP);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLrATK]", "{0:d}", this.iLrATK);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLrPOW]", "{0:d}", this.iLrPOW);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLrARMOR]", "{0:d}", this.iLrARMOR);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLrRESIS]", "{0:d}", this.iLrRESIS);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuperHP]", "{0:d}", this.iSuperHP);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuperATK]", "{0:d}", this.iSuperATK);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuperPOW]", "{0:d}", this.iSuperPOW);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuperARMOR]", "{0:d}", this.iSuperARMOR);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuperRESIS]", "{0:d}", this.iSuperRESIS);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTowerHP]", "{0:d}", this.iTowerHP);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTowerATK]", "{0:d}", this.iTowerATK);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTowerPOW]", "{0:d}", this.iTowerPOW);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTowerARMOR]", "{0:d}", this.iTowerARMOR);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTowerRESIS]", "{0:d}", this.iTowerRESIS);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHqHP]", "{0:d}", this.iHqHP);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHqATK]", "{0:d}", this.iHqATK);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHqPOW]", "{0:d}", this.iHqPOW);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHqARMOR]", "{0:d}", this.iHqARMOR);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHqRESIS]", "{0:d}", this.iHqRESIS);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBarakHP]", "{0:d}", this.iBarakHP);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBarakATK]", "{0:d}", this.iBarakATK);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBarakPOW]", "{0:d}", this.iBarakPOW);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBarakARMOR]", "{0:d}", this.iBarakARMOR);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBarakRESIS]", "{0:d}", this.iBarakRESIS);

            if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
    
            // All 31 prints succeeded when this line is reached.
            return ret;

        }

        /// <summary>
        /// Checks the array, wraps it in a TdrReadBuf and asks the buffer overload for size info.
        /// sizeInfo is never written, because that overload returns an error code without touching
        /// it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // There is no null test here, unlike the other array wrappers, so a null buffer makes
            // GetLength throw NullReferenceException rather than return an error code. An empty
            // array or a size above the array length returns TDR_ERR_INVALID_BUFFER_PARAMETER.
            if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            // When the array passes the checks, this always yields TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, without reading srcBuf or setting
        /// sizeInfo, so no record size can be learned through this method.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Each field is a signed 32-bit value in the range -2147483648 to 2147483647. The binary
        /// order comes from the call sequence in pack, unpack and load, not from this declaration
        /// order, although the two are the same.
        /// </summary>
        public int iLevel;
        public int iSrHP;
        public int iSrATK;
        public int iSrPOW;
        public int iSrARMOR;
        public int iSrRESIS;
        public int iLrHP;
        public int iLrATK;
        public int iLrPOW;
        public int iLrARMOR;
        public int iLrRESIS;
        public int iSuperHP;
        public int iSuperATK;
        public int iSuperPOW;
        public int iSuperARMOR;
        public int iSuperRESIS;
        public int iTowerHP;
        public int iTowerATK;
        public int iTowerPOW;
        public int iTowerARMOR;
        public int iTowerRESIS;
        public int iHqHP;
        public int iHqATK;
        public int iHqPOW;
        public int iHqARMOR;
        public int iHqRESIS;
        public int iBarakHP;
        public int iBarakATK;
        public int iBarakPOW;
        public int iBarakARMOR;
        /// <summary>
        /// Last field of the layout, at offsets 120 to 123, so the record ends at byte 124. A field
        /// added after it needs a matching write in pack, reads in unpack and load, and a print in
        /// visualize, or the layouts fall out of step.
        /// </summary>
        public int iBarakRESIS;
    }
}
