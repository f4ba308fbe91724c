/*
 * Holds one row of nine int fields and converts it to and from TDR binary form and to text. pack
 * writes the fields in declaration order through a TdrWriteBuf. unpack and load read them back in
 * that same order through a TdrReadBuf, and load first calls disableEndian on the reader. Each
 * byte-array overload checks the array, wraps it in a buffer object and hands off to its
 * buffer-typed twin, so the version and field-order rules live only in the buffer-typed methods.
 * visualize renders every field as labeled text, and getSizeInfo returns an error code without
 * reading anything.
 */
namespace RESINFO
{
    /// Base version
    public 
    class WorldBossRankAward:tsf4g_csharp_interface
    {

        /// <summary>
        /// The serializers write and read these fields in exactly this declaration order, and this
        /// class writes nothing else between them, so iBOSSID is the first Int32 in the byte
        /// stream. Reordering, inserting or retyping a field shifts every later offset and breaks
        /// data packed before the change.
        /// </summary>
        public int iBOSSID;
        /// 起始排名
        public int iStartRanking;
        /// 结束排名
        public int iEndOfRanking;
        /// 奖励物品类型1
        public int iRewardStuffType1;
        /// 奖励物品ID1
        public int iRewardStuffID1;
        /// 奖励物品数量1
        public int iRewardNum1;
        /// 奖励物品类型2
        public int iRewardStuffType2;
        /// 奖励物品ID2
        public int iRewardStuffID2;
        /// 奖励物品数量2
        public int iRewardNum2;

        ///默认构造函数
        public WorldBossRankAward()
        {
        }

        /// <summary>
        /// This is the oldest version the serializers accept. pack, unpack and load return
        /// TDR_ERR_CUTVER_TOO_SMALL when the normalized cutVer falls below it.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// This version is used when cutVer is 0 or larger than this value. cutVer only gates the
        /// call and never selects fields, so all nine fields are written and read at every accepted
        /// version.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        #region 对象构造析构接口

        /// 构造函数。
        /// \return 成功返回TdrError.ErrorType.TDR_NO_ERROR；否则返回错误码
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // construct sets no field and cannot fail, so a new object keeps every int at zero and
            // the success code is returned unconditionally.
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
            // The null, zero-length and oversized-size cases are rejected before any buffer object
            // is built. On this return, buffer and usedSize stay exactly as the caller passed
            // them.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The writer is limited to the first size bytes of the array. Nine Int32 fields take
            // 36 bytes, so a size under 36 leaves too little room for all of the writes below.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize change only on success. After a failed write the array may
            // already hold the fields written before the failure, while usedSize still shows the
            // caller's old value.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's variable ends up holding the array the writer reports as its start,
                // not necessarily the array reference that was passed in.
                buffer = destBuf.getBeginPtr();
                // usedSize is taken from the writer's count, for example 36 when all nine Int32
                // fields went into a fresh buffer.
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


            // A cutVer of 0 means the current version, and any value above CURRVERSION is clamped
            // down to it. For example, cutVer 5 becomes 1 here.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // BASEVERSION and CURRVERSION are both 1, so every cutVer is 1 after the clamp above.
            // This return is reached only once the two constants differ.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each write has its own error check and early return. On failure the destination
            // holds the fields written so far, and the first failing write's code is returned
            // unchanged.
            iRet = destBuf.writeInt32(iBOSSID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iStartRanking);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iEndOfRanking);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRewardStuffType1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRewardStuffID1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRewardNum1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRewardStuffType2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRewardStuffID2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRewardNum2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Reaching this point means all nine writes returned TDR_NO_ERROR, so iRet holds the
            // success code.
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
            // These are the same array checks as in pack, and usedSize is left untouched when they
            // fail.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Only the first size bytes of the array are handed to the reader, so a longer array's
            // tail is not part of the input.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is set whether or not unpack succeeded. After a short read it tells how far
            // reading got, not the size of a full record.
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


            // The version is normalized as in pack: 0, or anything above 1, becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are read straight into this object in the order pack wrote them. A failed
            // read returns at once, so earlier fields are already overwritten and later ones keep
            // their previous values.
            iRet = srcBuf.readInt32(ref iBOSSID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iStartRanking);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iEndOfRanking);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardStuffType1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardStuffID1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardNum1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardStuffType2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardStuffID2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardNum2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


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
            // These are the same array checks as in pack and unpack.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            // As with unpack, usedSize is reported even when load fails part way through.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// 从资源文件的二进制数据中加载自定义类型的成员
        /// <param name="srcBuf">保存待加载数据的读缓冲区</param>
        /// <param name="cutVer">加载版本号，0表示按当前版本加载。如果为非0，则必须大于等于此结构最初的版本号，且小于等于当前版本号</param>
        /// <returns>成功返回TdrError.ErrorType.TDR_NO_ERROR；否则返回错误码</returns>
        public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // This call is the only difference between load and unpack: it switches the reader's
            // byte-order handling off before any read. srcBuf is passed by ref, so the caller's
            // reader keeps that setting after load returns, whether or not load succeeds.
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

            // The read order and the early return on the first failed read match unpack field for
            // field.
            iRet = srcBuf.readInt32(ref iBOSSID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iStartRanking);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iEndOfRanking);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardStuffType1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardStuffID1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardNum1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardStuffType2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardStuffID2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardNum2);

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
            // A fresh visual buffer is built on every call, so buffer receives only this object's
            // text and never text appended to an earlier result.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            // buffer is assigned even when a field fails to print, so it can hold the text of the
            // fields printed before the error.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Each field is printed with its bracketed name as the label, the {0:d} decimal
            // format, and the caller's indent and separator. For example, an iBOSSID of 7 goes
            // through as label [iBOSSID] with value 7. The first failing call ends the method.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBOSSID]", "{0:d}", iBOSSID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartRanking]", "{0:d}", iStartRanking);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndOfRanking]", "{0:d}", iEndOfRanking);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType1]", "{0:d}", iRewardStuffType1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID1]", "{0:d}", iRewardStuffID1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum1]", "{0:d}", iRewardNum1);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType2]", "{0:d}", iRewardStuffType2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID2]", "{0:d}", iRewardStuffID2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum2]", "{0:d}", iRewardNum2);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }

            // Reaching this point means all nine fields printed.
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
            // The array checks match pack, so a null or empty buffer gets the invalid-buffer code
            // instead of the size-info code returned below.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            // The result comes entirely from the overload below, which reads nothing from srcBuf.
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
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO is returned for every input without reading srcBuf.
            // sizeInfo keeps the caller's value, so no packed length can be learned from this
            // type.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        #endregion
    }
}
