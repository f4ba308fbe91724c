/*
 * Holds one row of a level table, a level and the experience it needs, and moves it to and from
 * TDR buffers. pack writes iLevel then iNextExp, and unpack and load read them back in that order.
 * load calls disableEndian on the read buffer first. Each byte[] overload checks the array, wraps
 * it, and calls the overload that works on the buffer object. visualize prints both fields, and
 * getSizeInfo always reports that no size info is set.
 */
using System;

namespace RESINFO
{
    /// <summary>
    /// Two Int32 fields with no framing around them make up the whole packed record, so their order
    /// is the layout.
    /// </summary>
    public class CharLevelData : tsf4g_csharp_interface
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
        ///@brief 等级
        ///</summary>
        public Int32 iLevel;
        ///<summary>
        ///@brief 升级需要的经验值
        ///</summary>
        public Int32 iNextExp;
        
        /// <summary>
        /// The constructor assigns nothing, so iLevel and iNextExp start at 0.
        /// </summary>
        public CharLevelData()
        {
        }
        
        ///<summary>
        ///@brief 根据规则调用缺省构造
        ///@return  参见 TdrError.ErrorType 类型的错误码
        ///</summary>
        ///@see TdrError.ErrorType
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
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
            // An array that is null, empty, or shorter than size returns
            // TDR_ERR_INVALID_BUFFER_PARAMETER before any write is tried.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);

            // buffer and usedSize change only on success, so a failed pack leaves the caller's
            // usedSize as it was.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION (1). With BASEVERSION
            // also 1, the check after it cannot fail, so a cutVer of 0 or 7 packs exactly like 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iLevel is written before iNextExp. unpack and load read them in this order, so
            // swapping them here without changing those methods would swap the values after a
            // round trip.
            ret = destBuf.writeInt32(iLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iNextExp);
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
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not the read succeeded, so after an error it shows how
            // far the read buffer got.
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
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

            // If reading iLevel succeeds but reading iNextExp fails, iLevel already holds the new
            // value while iNextExp keeps its old one.
            ret = srcBuf.readInt32(ref iLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iNextExp);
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
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian turns off srcBuf's byte-order handling before the fields are read.
            // unpack does not do this, so the two methods give the same values only when the bytes
            // match either way.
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

            ret = srcBuf.readInt32(ref iLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iNextExp);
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
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            // buffer gets the printed text even when printVariable failed, so after an error the
            // text may be missing iNextExp.
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Both fields print with "{0:d}" under bracketed labels, so a level of 12 is printed
            // as the whole number 12.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", new object[] {iLevel});
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextExp]", "{0:d}", new object[] {iNextExp});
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
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning
            // sizeInfo, so the caller's value is left unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
