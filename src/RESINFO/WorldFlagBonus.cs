/*
 * Converts an object of eleven int fields to and from TDR binary form and to readable text. The
 * byte-array pack, unpack and load overloads validate the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and hand it to the buffer-taking overload. That overload normalizes cutVer, then
 * writes or reads the fields in declaration order, returning the first error code any step
 * produces. load is unpack with the reader's byte-order handling switched off first. visualize
 * turns each field into a labeled entry, and getSizeInfo reports that no size information is set.
 */
namespace RESINFO
{
    /// Base version
    public 
    class WorldFlagBonus:tsf4g_csharp_interface
    {

        /// <summary>
        /// No doc comment marks this field, but its position matters. As the first declared field
        /// it is the first Int32 written by pack and read by unpack and load. The layout is
        /// positional, so the field order here is the wire order for all eleven values.
        /// </summary>
        public int iModeID;
        /// Mail表ID
        public int iMailID;
        /// 奖励类型1
        public int iBonusType1;
        /// 奖励ID1
        public int iBonusID1;
        /// 奖励数量1
        public int iBonusNum1;
        /// 奖励类型2
        public int iBonusType2;
        /// 奖励ID2
        public int iBonusID2;
        /// 奖励数量2
        public int iBonusNum2;
        /// 奖励类型3
        public int iBonusType3;
        /// 奖励ID3
        public int iBonusID3;
        /// 奖励数量3
        public int iBonusNum3;

        ///默认构造函数
        public WorldFlagBonus()
        {
        }

        /// <summary>
        /// This is the lowest cutVer the three serializers accept after normalization. Below it
        /// they return TDR_ERR_CUTVER_TOO_SMALL before touching the buffer.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// This is the target version for a cutVer of 0 or above this value. No field depends on
        /// the version, so every accepted cutVer packs and reads the same eleven fields.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        #region 对象构造析构接口

        /// 构造函数。
        /// \return 成功返回TdrError.ErrorType.TDR_NO_ERROR；否则返回错误码
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Nothing is initialized here: the fields keep the zeros they start with, and success
            // is reported unconditionally.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

         #endregion

         #region 打包解包接口

        /// 将自定义类型相应字段转化为二进制数据
        /// <param name="buffer">保存打包结果的缓存区的指针</param>
        /// <param name="size">二进制数据的长度</param>
        /// <param name="usedSize">二进制数据已经使用的长度的指针，不能为null</param>
        /// <param name="cutVer">要pack出的数据的版本号，0表示按当前版本来pack。如果为非0，则必须大于等于此结构最初的版本号，且小于等于当前版本号</param>
        /// <returns>成功返回TdrError.ErrorType.TDR_NO_ERROR；否则返回错误码</returns>
        /// \pre 参数buffer指向的缓冲区长度必须大于等于size
        /// \post 如果pack成功, *usedSize为pack后实际使用的长度（*usedSize<=size），buffer用来存储pack的结果
        /// \see
        /// <see cref="TdrError.ErrorType"/>
        public  tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // This guard is shared by every byte-array entry point. A null array, a zero-length
            // array, or a size above the array length is refused with
            // TDR_ERR_INVALID_BUFFER_PARAMETER.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The writer sees only the first size bytes. Eleven Int32 fields need 44 bytes, so a
            // smaller size leaves too little room for all of them.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // Only a successful pack updates buffer and usedSize. On failure usedSize keeps its
            // old value even if some fields were already written into the array.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's array reference is replaced by the writer's start array, and
                // usedSize is then taken from the writer. For example, it is 44 when all eleven
                // fields went into a fresh buffer.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// 将自定义类型相应字段转化为二进制数据
        /// <param name="destBuf">保存结果的写缓冲区</param>
        /// <param name="cutVer">要pack出的数据的版本号，0表示按当前版本来pack。如果为非0，则必须大于等于此结构最初的版本号，且小于等于当前版本号</param>
        /// <returns>成功返回TdrError.ErrorType.TDR_NO_ERROR；否则返回错误码</returns>
        /// \see
        /// <see cref="TdrError.ErrorType"/>
        public  tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            // A cutVer of 0 selects CURRVERSION, and a request newer than CURRVERSION is lowered
            // to it, so cutVer 3 is packed as version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Both version constants are 1, so the clamp above always leaves cutVer at 1. This
            // branch is not reached until BASEVERSION is raised above CURRVERSION's floor.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // There is one writeInt32 per field in declaration order, each checked before the
            // next. The first failure returns its code and the remaining fields are not written.
            iRet = destBuf.writeInt32(iModeID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iMailID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBonusType1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBonusID1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBonusNum1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBonusType2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBonusID2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBonusNum2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The third bonus group follows the second in the same type, ID, count order. A field
            // added to the class has to be added here and in unpack, load and visualize at the
            // same position to keep the four in step.
            iRet = destBuf.writeInt32(iBonusType3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBonusID3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBonusNum3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // All eleven writes succeeded, so the success code from the last one is returned.
            return iRet;
        }

        /// 将二进制数据转化为自定义类型的成员
        /// <param name="buffer">保存解包数据的缓冲区的指针</param>
        /// <param name="size">解包数据的长度</param>
        /// <param name="usedSize">解包数据已经使用的长度的指针，不能为null</param>
        /// <param name="cutVer">要unpack数据的版本号，0表示按当前版本来unpack。如果为非0，则必须大于等于此结构最初的版本号，且小于等于当前版本号</param>
        /// <returns>成功返回TdrError.ErrorType.TDR_NO_ERROR；否则返回错误码</returns>
        /// \pre 参数buffer指向的缓冲区长度必须大于等于size
        /// \post 如果unpack成功,*usedSize为unpack实际使用的长度 (*usedSize<=size)
        /// \see
        /// <see cref="TdrError.ErrorType"/>
        public  tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // This is the same guard as in pack, and usedSize is not touched when it fails.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is written after every unpack attempt, success or not. usedSize alone
            // cannot distinguish a full read from a partial one; the return code decides that.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// 将二进制数据转化为自定义类型的成员
        /// <param name="srcBuf">保存解包数据的读缓冲区</param>
        /// <param name="cutVer">要unpack数据的版本号，0表示按当前版本来unpack。如果为非0，则必须大于等于此结构最初的版本号，且小于等于当前版本号</param>
        /// <returns>成功返回TdrError.ErrorType.TDR_NO_ERROR；否则返回错误码</returns>
        /// \see
        /// <see cref="TdrError.ErrorType"/>
        public  tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            // cutVer handling matches pack: 0, or any value over 1, is treated as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads land directly in this object's fields, so an error midway leaves a mix. Fields
            // before the failing read hold new values, and those after it keep their old ones.
            iRet = srcBuf.readInt32(ref iModeID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMailID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusType1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusID1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusNum1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusType2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusID2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusNum2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusType3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusID3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusNum3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Reaching this point means all eleven fields were read.
            return iRet;
        }

        /// 从资源文件的二进制数据中加载自定义类型的成员
        /// <param name="buffer">保存待加载数据的缓冲区</param>
        /// <param name="size">二进制数据的长度</param>
        /// <param name="usedSize">二进制数据已经使用的长度的指针，不能为null</param>
        /// <param name="cutVer">加载版本号，0表示按当前版本加载。如果为非0，则必须大于等于此结构最初的版本号，且小于等于当前版本号</param>
        /// <returns>成功返回TdrError.ErrorType.TDR_NO_ERROR；否则返回错误码</returns>
        /// \pre 参数buffer指向的缓冲区长度必须大于等于size
        /// \post 如果load成功, *usedSize为load实际使用的长度 (*usedSize<=size)
        /// \see
        /// <see cref="TdrError.ErrorType"/>
        public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            // usedSize reports how far the reader advanced, even when load returned an error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// 从资源文件的二进制数据中加载自定义类型的成员
        /// <param name="srcBuf">保存待加载数据的读缓冲区</param>
        /// <param name="cutVer">加载版本号，0表示按当前版本加载。如果为非0，则必须大于等于此结构最初的版本号，且小于等于当前版本号</param>
        /// <returns>成功返回TdrError.ErrorType.TDR_NO_ERROR；否则返回错误码</returns>
        public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // This disableEndian call on the caller's reader is what separates load from unpack.
            // The reader is passed by ref, so the setting is still in effect on it after load
            // returns, including when load fails.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // From here load repeats unpack's field order and early-return checks exactly, so any
            // change to the field list has to be made in both methods.
            iRet = srcBuf.readInt32(ref iModeID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMailID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusType1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusID1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusNum1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusType2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusID2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusNum2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusType3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusID3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBonusNum3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        #endregion

        #region 打印函数

        /// 将自定义类型相应字段打印成字符串，表示可视化
        /// <param name="buffer">存储可视化结果的缓冲区</param>
        /// <param name="indent">缩进长度</param>
        /// <param name="separator">可视化输出的分隔符</param>
        /// <returns>返回buf</returns>
        public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A new visual buffer is built for each call, so the returned string holds only this
            // object's fields.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            // The string is taken even after an error, giving the text of the fields that printed
            // before the failure.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Each printVariable call gets the field name in brackets as its label, the {0:d}
            // format, and the caller's indent and separator. For example, an iMailID of 12 is
            // passed as label [iMailID] with value 12. The first failing call ends the method.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModeID]", "{0:d}", iModeID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMailID]", "{0:d}", iMailID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType1]", "{0:d}", iBonusType1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID1]", "{0:d}", iBonusID1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusNum1]", "{0:d}", iBonusNum1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType2]", "{0:d}", iBonusType2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID2]", "{0:d}", iBonusID2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusNum2]", "{0:d}", iBonusNum2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType3]", "{0:d}", iBonusType3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID3]", "{0:d}", iBonusID3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusNum3]", "{0:d}", iBonusNum3);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Every field printed, so the success code is returned.
            return iRet;
        }

        #endregion

        #region 辅助函数

        /// 根据打包数据获取打包版本
        /// <param name="buffer">打包数据缓冲区指针</param>
        /// <param name="size">数据大小</param>
        /// <param name="sizeInfo">打包版本</param>
        /// <returns>成功返回TdrError.ErrorType.TDR_NO_ERROR；否则返回错误码</returns>
        /// \pre buffer必须是pack得到的数据
        /// \pre size必须为sizeinfo有效长度
        /// \pre buffer中必须包含足够的数据用于解包出sizeInfo的值
        /// \see
        /// <see cref="TdrError.ErrorType"/>
        public  tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // An invalid array gives TDR_ERR_INVALID_BUFFER_PARAMETER. Any valid array gives the
            // fixed code from the overload below.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The reader only fills the overload's parameter; that overload does not read from it.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// 根据打包数据获取打包版本
        /// <param name="srcBuf">打包数据读取缓冲区</param>
        /// <param name="sizeInfo">打包版本</param>
        /// <returns>成功返回TdrError.ErrorType.TDR_NO_ERROR；否则返回错误码</returns>
        /// \see
        /// <see cref="TdrError.ErrorType"/>
        public  tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size information is defined for this type. Every call returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never assigned.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        #endregion
    }
}
