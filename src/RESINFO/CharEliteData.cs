/*
 * Holds one hero's elite-skill record (a hero id, an activation flag and three skill slots, each
 * with a type and two float parameters) and moves it to and from TDR buffers. pack writes the
 * fields to a TdrWriteBuf, while unpack and load read them back from a TdrReadBuf in exactly the
 * same order. load differs from unpack only in calling disableEndian on the read buffer first.
 * Each byte[] overload checks the array, wraps it in a TDR buffer and passes it to the matching
 * overload that works on the buffer object. visualize prints every field as a labelled line, and
 * getSizeInfo always reports that no size info is set.
 */
using System;

namespace RESINFO
{
    /// <summary>
    /// Each of the 14 fields is written or read one by one with no framing around them, so the
    /// bytes carry no field names. A packed buffer only decodes correctly when both sides use the
    /// same field order and the same types.
    /// </summary>
    public class CharEliteData : tsf4g_csharp_interface
    {	
        ///<summary>
        ///@brief 本结构体的元数据版本
        ///</summary>
		/// @version 1.0.0.0
        public static readonly uint BASEVERSION = 1;
        ///<summary>
        ///@brief 本结构体的当前版本
        ///</summary>
		/// @version 1.0.0.0
        public static readonly uint CURRVERSION = 1;
        ///<summary>
        ///@brief 英雄Id
        ///</summary>
        public Int32 iID;
        ///<summary>
        ///@brief 天赋树是否激活
        ///
        ///</summary>
		/// @see E_BOOLTYPE
        public Int32 iIsActived;
        ///<summary>
        ///@brief 技能Id1
        ///</summary>
        public Int32 iEliteSkill1;
        ///<summary>
        ///@brief 技能1强化类型
        ///</summary>
		/// @see E_ATTRTYPE
        public Int32 iEliteSkill1Type;
        ///<summary>
        ///@brief 参数1_1(具体意思见策划文档)
        ///</summary>
        public float fParam1_1;
        ///<summary>
        ///@brief 参数1_2(具体意思见策划文档)
        ///</summary>
        public float fParam1_2;
        ///<summary>
        ///@brief 技能Id2
        ///</summary>
        public Int32 iEliteSkill2;
        ///<summary>
        ///@brief 技能2强化类型
        ///</summary>
		/// @see E_ATTRTYPE
        public Int32 iEliteSkill2Type;
        ///<summary>
        ///@brief 参数2_1(具体意思见策划文档)
        ///</summary>
        public float fParam2_1;
        ///<summary>
        ///@brief 参数2_2(具体意思见策划文档)
        ///</summary>
        public float fParam2_2;
        ///<summary>
        ///@brief 技能Id3
        ///</summary>
        public Int32 iEliteSkill3;
        ///<summary>
        ///@brief 技能3强化类型
        ///</summary>
		/// @see E_ATTRTYPE
        public Int32 iEliteSkill3Type;
        ///<summary>
        ///@brief 参数3_1(具体意思见策划文档)
        ///</summary>
        public float fParam3_1;
        ///<summary>
        ///@brief 参数3_2(具体意思见策划文档)
        ///</summary>
        public float fParam3_2;
        
        /// <summary>
        /// The constructor sets nothing, so every Int32 and float field starts at 0 until unpack or
        /// load fills it in or the caller assigns it.
        /// </summary>
        public CharEliteData()
        {
        }
        
        ///<summary>
        ///@brief 根据规则调用缺省构造
        ///@return  参见 TdrError.ErrorType 类型的错误码
        ///</summary>
        ///@see TdrError.ErrorType
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // construct leaves the fields as they are and always reports TDR_NO_ERROR.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
            
        }
        
        ///<summary>
        ///@brief 打包数据到TdrWriteBuf类型的目标缓冲区destBuf中
        ///@param[in,out] destBuf 目标缓冲区(重构后该缓冲区存储发生变化)
        ///@param[in]    cutVer 版本裁剪
        ///@return  参见 TdrError.ErrorType 类型的错误码
        ///@note 结构体TdrWriteBuf类的构造定义在tdr_rw_buf.cs文件中<br>
        ///     destBuf内部会保存相关的配置信息
        ///</summary>
        ///@see TdrError.ErrorType
        ///@see tdr_rw_buf.cs
		/// @version 1.0.0.0
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The array is rejected when it is null, has length 0, or is shorter than the size the
            // caller declared. Returning TDR_ERR_INVALID_BUFFER_PARAMETER here keeps the
            // TdrWriteBuf from being built over too little space.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The write buffer is limited to size bytes, so the writes below fail once they would
            // pass that limit instead of filling the whole array.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);

            // buffer and usedSize are updated only when every field was written. On any error the
            // caller's usedSize keeps its earlier value, and buffer is not reassigned.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // buffer is set to whatever the write buffer reports as its start, and usedSize to
                // the number of bytes the writes took up.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        /// <summary>
        /// Writes the fields in a fixed order and returns at the first write that fails. What that
        /// write buffer already holds at that point is left as written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current", and any value above CURRVERSION is capped. Because
            // CURRVERSION is 1, a cutVer of 0, 1 or 5 all become 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            // After the step above, cutVer is never 0, so with BASEVERSION and CURRVERSION both at
            // 1 this check does not fire. It returns an error only if a caller asks for a version
            // below BASEVERSION.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The writes run iID, iIsActived, then three skill slots. Each slot is its skill id,
            // its type, and its two float parameters. unpack and load read back in this same
            // sequence, so any change here must be made in all three methods.
            ret = destBuf.writeInt32(iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIsActived);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Skill slot 2 repeats the layout of slot 1: an Int32 id and an Int32 type, then two
            // floats.
            ret = destBuf.writeInt32(iEliteSkill1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iEliteSkill1Type);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeFloat(fParam1_1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeFloat(fParam1_2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iEliteSkill2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iEliteSkill2Type);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeFloat(fParam2_1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeFloat(fParam2_2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Skill slot 3 is the last group. After fParam3_2 nothing more is written, so the
            // packed record ends there.
            ret = destBuf.writeInt32(iEliteSkill3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iEliteSkill3Type);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeFloat(fParam3_1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeFloat(fParam3_2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }
        ///<summary>
        ///@brief 解包TdrReadBuf里面的数据到存放解包信息的缓冲区buffer中
        ///@param[in,out] buffer 目标缓冲区
        ///@param[in]    cutVer 版本裁剪
        ///@return  参见 TdrError.ErrorType 类型的错误码
        ///</summary>
        ///@see TdrError.ErrorType
        ///@see tdr_rw_buf.cs
        /// @version 1.0.0.0
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The same array and size checks as in pack, applied before the array is wrapped for
            // reading.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails. After an error it tells how far the read
            // buffer got, not the size of a whole record.
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        /// <summary>
        /// Reads the fields into this object in the same order pack writes them, and stops at the
        /// first read that fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each field is overwritten as soon as it is read. If a read fails partway, the fields
            // before it hold new values and the fields after it keep their old ones, so the object
            // can end up mixing two records.
            ret = srcBuf.readInt32(ref iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iIsActived);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEliteSkill1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEliteSkill1Type);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref fParam1_1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref fParam1_2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEliteSkill2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEliteSkill2Type);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref fParam2_1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref fParam2_2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEliteSkill3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEliteSkill3Type);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref fParam3_1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref fParam3_2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }
        ///<summary>
        ///@brief 将数据存放到内存快照中
        ///@param[in,out] buffer 目标缓冲区
        ///@param[in]    cutVer 版本裁剪
        ///@return  参见 TdrError.ErrorType 类型的错误码
        ///@note 内存快照的大小与内存顺序有关，跨平台通讯不要使用这个接口
        ///</summary>
        ///@see TdrError.ErrorType
        ///@see tdr_rw_buf.cs
        /// @version 1.0.0.0
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The same array and size checks as in pack and unpack, so an empty or too-short array
            // never reaches the read buffer.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            // As in unpack, usedSize is assigned whether or not load succeeded.
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        /// <summary>
        /// Reads the same 14 fields in the same order as unpack. The only difference is the
        /// byte-order setting applied to srcBuf first.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called before any read and before the version check. The values are
            // therefore read with srcBuf's byte-order handling turned off, which unpack does not
            // do. This setting is applied to the caller's srcBuf itself.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // From here on the read sequence and the early return on the first error match unpack
            // step for step.
            ret = srcBuf.readInt32(ref iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iIsActived);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEliteSkill1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEliteSkill1Type);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref fParam1_1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref fParam1_2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEliteSkill2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEliteSkill2Type);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref fParam2_1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref fParam2_2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEliteSkill3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iEliteSkill3Type);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref fParam3_1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref fParam3_2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }
        ///<summary>
        ///@brief 按照一定格式打印数据到TdrVisualBuf类型的目标缓冲区destBuf中
        ///@param[in]     indent 缩进距离，按照格式每行前面都有添加indent个space
        ///@param[in]     separator indent与实际内容之间用seperator进行分割
        ///@param[in,out] destBuf 目标缓冲区(打印后缓冲区会发生变化)
        ///@return  参见 TdrError.ErrorType 类型的错误码
        ///@note 结构体TdrVisualBuf类的构造定义在tdr_rw_buf.cs文件中<br>
        ///     printf的详细信息保存在destBuf中，如果需要获取打印到的串，可以调用destBuf的相关方法
        ///</summary>
        ///@see TdrError.ErrorType
        ///@see tdr_rw_buf.cs
		/// @version 1.0.0.0
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            // A new TdrVisualBuf is made on each call, so the text returned holds only this
            // record's fields.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            // buffer is assigned even when a field failed to print. After an error it holds the
            // text of the fields printed before the failure.
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Each field goes through printVariable with the same indent and separator, a label
            // naming the field in brackets, and a format string. The Int32 fields use "{0:d}", so
            // an iID of 1001 is printed as the whole number 1001.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", new object[] {iID});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsActived]", "{0:d}", new object[] {iIsActived});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEliteSkill1]", "{0:d}", new object[] {iEliteSkill1});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEliteSkill1Type]", "{0:d}", new object[] {iEliteSkill1Type});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The float parameters use "{0:g}", the general format, instead of the integer format
            // used for ids and types.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam1_1]", "{0:g}", new object[] {fParam1_1});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam1_2]", "{0:g}", new object[] {fParam1_2});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEliteSkill2]", "{0:d}", new object[] {iEliteSkill2});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEliteSkill2Type]", "{0:d}", new object[] {iEliteSkill2Type});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam2_1]", "{0:g}", new object[] {fParam2_1});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam2_2]", "{0:g}", new object[] {fParam2_2});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEliteSkill3]", "{0:d}", new object[] {iEliteSkill3});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEliteSkill3Type]", "{0:d}", new object[] {iEliteSkill3Type});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam3_1]", "{0:g}", new object[] {fParam3_1});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The last field printed is fParam3_2, so the printed text follows the same field
            // order as pack.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam3_2]", "{0:g}", new object[] {fParam3_2});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }
        ///<summary>
        ///@brief 获取信息区中信息的内容
        ///@param[in]     buffer 存放数据的缓冲区
        ///@param[in]     size   缓冲区大小
        ///@param[out]    sizeInfo 信息区中存放的信息大小
        ///@return  参见 TdrError.ErrorType 类型的错误码
        ///</summary>
        ///@see TdrError.ErrorType
        ///@see tdr_rw_buf.cs
		/// @version 1.0.0.0
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // The array is checked the same way as in pack, although the overload below never
            // reads from the buffer.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so the caller's
        /// sizeInfo keeps whatever value it had before the call.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
