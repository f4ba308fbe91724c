/*
 * Holds one skill record: four integer header fields, then four layer groups, each made of an
 * integer layer value, a 93-byte zero-terminated type string and eight floats. The record moves
 * between the object and byte or text form. pack writes the fields in a fixed order with a
 * four-byte length before each string, and unpack reads that order back, checking every length.
 * load reads a different layout in which each string takes a fixed 93 bytes and no length is
 * stored. Each byte-array entry point only checks and wraps the array, then calls the buffer
 * overload that does the work.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Implements tsf4g_csharp_interface. The field order below is the order pack, unpack, load and
    /// visualize all walk, so a field added or moved here must be moved the same way in every one
    /// of those methods. Otherwise bytes written by one method are read into the wrong fields by
    /// another.
    /// </summary>
    public class SkillBaseData : tsf4g_csharp_interface
    {
	    /// <summary>
	    /// pack, unpack and load clamp the cutVer they are given against these two values. A cutVer
	    /// of 0, or one above CURRVERSION, becomes CURRVERSION. The result is then compared against
	    /// BASEVERSION. With both values at 1, any cutVer passed in ends up as 1.
	    /// </summary>
	    public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;
	    public int iID;/*招式ID*/
	    public int iUse;/*是否可用*/
	    public int iCountDown;/*招式释放倒计时*/
	    public int iCountDownGrow;/*招式释放倒计时每级增加的固定值*/
	    public int iLayer1;/*招式分层 跳转层；1为第一层，0为不分层*/
	    /// <summary>
	    /// Capacity is 93 bytes. pack accepts at most 92 bytes before the first zero so that the
	    /// terminator still fits. unpack accepts a stored length of up to 93 that includes the
	    /// terminator. load always reads exactly 93 bytes into it.
	    /// </summary>
	    public byte[] szType1 = new byte[93];/*技能动作类型，长度小于31位，用+链接。*/
	    public float fParam1_1;/*技能参数1*/
	    public float fParam1_2;/*技能参数2*/
	    public float fParam1_3;/*技能参数3*/
	    public float fParam1_4;/*技能参数4*/
	    public float fGrow1_1;/*每一级时技能参数1的增加值*/
	    public float fGrow1_2;/*每一级时技能参数2的增加值*/
	    public float fGrow1_3;/*每一级时技能参数3的增加值*/
	    public float fGrow1_4;/*每一级时技能参数4的增加值*/
	    public int iLayer2;/*招式分层 跳转层；2为第二层，0为不分层 */
	    /// <summary>
	    /// Same capacity and the same pack, unpack and load rules as szType1; only its position in
	    /// the byte stream differs.
	    /// </summary>
	    public byte[] szType2 = new byte[93];/*技能动作类型，长度小于31位，用+链接。*/
	    public float fParam2_1;/*技能参数1*/
	    public float fParam2_2;/*技能参数2*/
	    public float fParam2_3;/*技能参数3*/
	    public float fParam2_4;/*技能参数4*/
	    public float fGrow2_1;/*每一级时技能参数1的增加值*/
	    public float fGrow2_2;/*每一级时技能参数2的增加值*/
	    public float fGrow2_3;/*每一级时技能参数3的增加值*/
	    public float fGrow2_4;/*每一级时技能参数4的增加值*/
	    public int iLayer3;/*招式分层 跳转层；3为第三层，0为不分层 */
	    /// <summary>
	    /// Same capacity and rules as szType1; it is the third string in the stream.
	    /// </summary>
	    public byte[] szType3 = new byte[93];/*技能动作类型，长度小于31位，用+链接。*/
	    public float fParam3_1;/*技能参数1*/
	    public float fParam3_2;/*技能参数2*/
	    public float fParam3_3;/*技能参数3*/
	    public float fParam3_4;/*技能参数4*/
	    public float fGrow3_1;/*每一级时技能参数1的增加值*/
	    public float fGrow3_2;/*每一级时技能参数2的增加值*/
	    public float fGrow3_3;/*每一级时技能参数3的增加值*/
	    public float fGrow3_4;/*每一级时技能参数4的增加值*/
	    public int iLayer4;/*招式分层 跳转层；4为第四层，0为不分层 */
	    /// <summary>
	    /// Same capacity and rules as szType1; it is the last string, read and written just before
	    /// the final eight floats.
	    /// </summary>
	    public byte[] szType4 = new byte[93];/*技能动作类型，长度小于31位，用+链接。*/
	    public float fParam4_1;/*技能参数1*/
	    public float fParam4_2;/*技能参数2*/
	    public float fParam4_3;/*技能参数3*/
	    public float fParam4_4;/*技能参数4*/
	    public float fGrow4_1;/*每一级时技能参数1的增加值*/
	    public float fGrow4_2;/*每一级时技能参数2的增加值*/
	    public float fGrow4_3;/*每一级时技能参数3的增加值*/
	    public float fGrow4_4;/*每一级时技能参数4的增加值*/

	    /// <summary>
	    /// Resets the numeric fields to their defaults and always returns TDR_NO_ERROR. The four
	    /// type arrays are not touched, so any string bytes already in them stay as they were.
	    /// </summary>
	    public TdrError.ErrorType construct()
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    iID = 0;
		    iUse = 0;
		    // The only non-zero default. A freshly constructed record therefore has iCountDown 15
		    // while every other number is 0 or 0.0f.
		    iCountDown = 15;
		    iCountDownGrow = 0;
		    iLayer1 = 0;
		    fParam1_1 = 0.0f;
		    fParam1_2 = 0.0f;
		    fParam1_3 = 0.0f;
		    fParam1_4 = 0.0f;
		    fGrow1_1 = 0.0f;
		    fGrow1_2 = 0.0f;
		    fGrow1_3 = 0.0f;
		    fGrow1_4 = 0.0f;
		    iLayer2 = 0;
		    fParam2_1 = 0.0f;
		    fParam2_2 = 0.0f;
		    fParam2_3 = 0.0f;
		    fParam2_4 = 0.0f;
		    fGrow2_1 = 0.0f;
		    fGrow2_2 = 0.0f;
		    fGrow2_3 = 0.0f;
		    fGrow2_4 = 0.0f;
		    iLayer3 = 0;
		    fParam3_1 = 0.0f;
		    fParam3_2 = 0.0f;
		    fParam3_3 = 0.0f;
		    fParam3_4 = 0.0f;
		    fGrow3_1 = 0.0f;
		    fGrow3_2 = 0.0f;
		    fGrow3_3 = 0.0f;
		    fGrow3_4 = 0.0f;
		    iLayer4 = 0;
		    fParam4_1 = 0.0f;
		    fParam4_2 = 0.0f;
		    fParam4_3 = 0.0f;
		    fParam4_4 = 0.0f;
		    fGrow4_1 = 0.0f;
		    fGrow4_2 = 0.0f;
		    fGrow4_3 = 0.0f;
		    fGrow4_4 = 0.0f;

		    // No step above can fail, so iRet is still the TDR_NO_ERROR it started as.
		    return iRet;
	    }
	    
	    //压包
	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    // Rejects a null or empty array, and any size larger than the array. A size smaller
		    // than the array is accepted, and only that many bytes are offered to the writer.
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)){
		    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    // The writer works within the first size bytes of buffer. All field encoding happens
		    // in the TdrWriteBuf overload below.
		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

		    // cutVer is passed on as given; the clamping against BASEVERSION and CURRVERSION
		    // happens inside the buffer overload.
		    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		    
		    // buffer and usedSize are updated only on success. After a failure, usedSize keeps the
		    // caller's old value even though some bytes may already have been written.
		    if(TdrError.ErrorType.TDR_NO_ERROR == iRet){
		    	buffer = destBuf.getBeginPtr();
		    	usedSize = destBuf.getUsedSize();
		    }
		    
		    return iRet;
	    }
	    
	    /// <summary>
	    /// Writes the record into destBuf and stops at the first write that fails, returning that
	    /// error. The layout is: iID, iUse, iCountDown and iCountDownGrow, then for each layer its
	    /// layer int, a four-byte string length, the string bytes plus one zero byte, and eight
	    /// floats. With four-byte ints and floats and all four strings empty, that is 16 + 4 × (4 +
	    /// 4 + 1 + 32) = 180 bytes.
	    /// </summary>
	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    
		    // Clamping: 0 means "use the current version", and a version newer than this class
		    // knows is lowered to CURRVERSION.
		    if (0 == cutVer || CURRVERSION < cutVer) {
			    cutVer = CURRVERSION;
		    }
		    
		    // This return is reached only when the clamped cutVer is still below BASEVERSION.
		    if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    // This field must come first, and each later write must keep the order used in unpack,
		    // which reads the bytes back positionally.
		    iRet = destBuf.writeInt32(iID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeInt32(iUse);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeInt32(iCountDown);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeInt32(iCountDownGrow);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeInt32(iLayer1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }
		    
		    // The string's length is not known until after it is written. So the current offset is
		    // saved and four bytes are reserved there, to be filled in once the string and its
		    // terminator are done.
		    int iSizeOffsetszType1 = destBuf.getUsedSize();
		    iRet = destBuf.reserve(4);
		    if (TdrError.ErrorType.TDR_NO_ERROR!= iRet) {
			    return iRet;
		    }  
		    // Marks where the string bytes begin, so the length written later counts only the
		    // string and its terminator, not the reserved four bytes.
		    int iBegUsedSizeszType1 = destBuf.getUsedSize();

		    int ilenszType1;
		    // cstrlen gives the byte count before the first zero. A result of 93 or more means no
		    // terminator was found inside the array's capacity, so packing stops before any string
		    // bytes are written.
		    ilenszType1 = TdrTypeUtil.cstrlen(szType1);
		    if (ilenszType1 >= 93){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
                
		    // Writes only the counted bytes. The zero terminator is written on its own right
		    // after, so the stored form always ends in exactly one zero.
		    iRet = destBuf.writeCString(szType1, ilenszType1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
                
		    iRet = destBuf.writeUInt8(0);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet; 
		    }
		    
		    // For szType1 holding "ab", two bytes plus the terminator are written, so 3 is patched
		    // into the four reserved bytes at iSizeOffsetszType1. unpack later requires that same
		    // 3.
		    int usedSizeszType1 = destBuf.getUsedSize() - iBegUsedSizeszType1;
		    iRet = destBuf.writeUInt32((UInt32)usedSizeszType1, iSizeOffsetszType1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    // The four parameters are written before the four growth values, and unpack reads them
		    // back in that order.
		    iRet = destBuf.writeFloat(fParam1_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam1_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam1_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam1_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow1_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow1_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow1_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow1_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    // Layer 2 repeats the layer-1 pattern exactly: the layer int, then a back-patched
		    // string length, the string, and eight floats.
		    iRet = destBuf.writeInt32(iLayer2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }
		    
		    // Same reserve-then-patch step as for szType1, with the offset saved separately so it
		    // does not collide with the earlier one.
		    int iSizeOffsetszType2 = destBuf.getUsedSize();
		    iRet = destBuf.reserve(4);
		    if (TdrError.ErrorType.TDR_NO_ERROR!= iRet) {
			    return iRet;
		    }  
		    int iBegUsedSizeszType2 = destBuf.getUsedSize();

		    int ilenszType2;
		    ilenszType2 = TdrTypeUtil.cstrlen(szType2);
		    if (ilenszType2 >= 93){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
                
		    iRet = destBuf.writeCString(szType2, ilenszType2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
                
		    iRet = destBuf.writeUInt8(0);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet; 
		    }
		    
		    // The count covers only szType2's bytes and its terminator, measured from
		    // iBegUsedSizeszType2.
		    int usedSizeszType2 = destBuf.getUsedSize() - iBegUsedSizeszType2;
		    iRet = destBuf.writeUInt32((UInt32)usedSizeszType2, iSizeOffsetszType2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam2_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam2_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam2_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam2_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow2_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow2_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow2_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow2_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    // Layer 3 follows the same pattern as layers 1 and 2.
		    iRet = destBuf.writeInt32(iLayer3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }
		    
		    // Reserved length slot for szType3, filled in below.
		    int iSizeOffsetszType3 = destBuf.getUsedSize();
		    iRet = destBuf.reserve(4);
		    if (TdrError.ErrorType.TDR_NO_ERROR!= iRet) {
			    return iRet;
		    }  
		    int iBegUsedSizeszType3 = destBuf.getUsedSize();

		    int ilenszType3;
		    ilenszType3 = TdrTypeUtil.cstrlen(szType3);
		    if (ilenszType3 >= 93){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
                
		    iRet = destBuf.writeCString(szType3, ilenszType3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
                
		    iRet = destBuf.writeUInt8(0);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet; 
		    }
		    
		    int usedSizeszType3 = destBuf.getUsedSize() - iBegUsedSizeszType3;
		    iRet = destBuf.writeUInt32((UInt32)usedSizeszType3, iSizeOffsetszType3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam3_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam3_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam3_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam3_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow3_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow3_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow3_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow3_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    // Layer 4 is the last group. Its eight floats end the packed record.
		    iRet = destBuf.writeInt32(iLayer4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }
		    
		    // Reserved length slot for szType4.
		    int iSizeOffsetszType4 = destBuf.getUsedSize();
		    iRet = destBuf.reserve(4);
		    if (TdrError.ErrorType.TDR_NO_ERROR!= iRet) {
			    return iRet;
		    }  
		    int iBegUsedSizeszType4 = destBuf.getUsedSize();

		    int ilenszType4;
		    ilenszType4 = TdrTypeUtil.cstrlen(szType4);
		    if (ilenszType4 >= 93){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
                
		    iRet = destBuf.writeCString(szType4, ilenszType4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
                
		    iRet = destBuf.writeUInt8(0);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet; 
		    }
		    
		    // Patches the final string length before the last eight floats are written.
		    int usedSizeszType4 = destBuf.getUsedSize() - iBegUsedSizeszType4;
		    iRet = destBuf.writeUInt32((UInt32)usedSizeszType4, iSizeOffsetszType4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam4_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam4_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam4_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fParam4_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow4_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow4_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow4_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = destBuf.writeFloat(fGrow4_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    // Only reached when every write succeeded, so this returns TDR_NO_ERROR.
		    return iRet;
	    }

	    //解包
	    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    // Same argument checks as the pack wrapper. Only the first size bytes are treated as
		    // readable.
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)){
		    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    
		    // cutVer clamping and all field checks happen in the buffer overload.
		    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		    
		    // usedSize is set whether or not unpacking succeeded. After a failure it tells how far
		    // the reader got before stopping.
		    usedSize = srcBuf.getUsedSize();
		    
		    return iRet;
	    }
	    
	    /// <summary>
	    /// Reads fields in the exact order pack writes them and stops at the first error. Values
	    /// are read straight into the fields, so a failure partway leaves the earlier fields
	    /// overwritten and the later ones unchanged.
	    /// </summary>
	    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    if (0 == cutVer || CURRVERSION < cutVer) {
			    cutVer = CURRVERSION;
		    }
		    
		    if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    // Each read goes directly into the member field through ref; there is no temporary
		    // copy that could be thrown away on failure.
		    iRet = srcBuf.readInt32(ref iID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readInt32(ref iUse);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readInt32(ref iCountDown);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readInt32(ref iCountDownGrow);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readInt32(ref iLayer1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }
		    
		    // Reads the four-byte length that pack patched in. It counts the string bytes plus the
		    // terminator.
		    uint usedSizeszType1 = 0;
		    iRet = srcBuf.readUInt32( ref usedSizeszType1); 
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    // Refuses a length larger than the bytes left, before anything is copied. Every check
		    // below also runs before readCString.
		    if (usedSizeszType1 > srcBuf.getLeftSize()){
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }

		    // The stored length may not exceed the 93-byte array. A stored 93 is allowed, because
		    // it includes the terminator.
		    if ((UInt32)szType1.GetLength(0)<usedSizeszType1){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
		    // A length of 0 is rejected. Even an empty string is stored as one zero byte, length
		    // 1, so 0 cannot come from pack.
		    if (1 > usedSizeszType1){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    }
                
		    // Copies exactly usedSizeszType1 bytes into the start of szType1. Any bytes past that
		    // point keep whatever was there before.
		    iRet = srcBuf.readCString(ref szType1, (int)usedSizeszType1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
                
		    // The last copied byte must be the terminator. This check also ensures that cstrlen
		    // below stops within the copied bytes, never in older data past them.
		    if(szType1[usedSizeszType1-1] != 0 ){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    
		    // Rejects a zero byte that appears before the end. For example, stored length 3 with
		    // bytes 'a', 0, 0 passes the check above, but cstrlen gives 1, and 1 + 1 = 2 does not
		    // equal 3.
		    int usedSizeszType1Old = TdrTypeUtil.cstrlen(szType1) + 1;
		    if(usedSizeszType1 != usedSizeszType1Old){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    
		    iRet = srcBuf.readFloat(ref fParam1_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam1_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam1_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam1_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow1_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow1_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow1_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow1_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    // Layer 2 is read with the same sequence: layer int, length, the four string checks,
		    // then eight floats.
		    iRet = srcBuf.readInt32(ref iLayer2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }
		    
		    // Stored length for szType2, checked the same four ways as szType1's.
		    uint usedSizeszType2 = 0;
		    iRet = srcBuf.readUInt32( ref usedSizeszType2); 
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    if (usedSizeszType2 > srcBuf.getLeftSize()){
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }

		    if ((UInt32)szType2.GetLength(0)<usedSizeszType2){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
		    if (1 > usedSizeszType2){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    }
                
		    iRet = srcBuf.readCString(ref szType2, (int)usedSizeszType2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
                
		    if(szType2[usedSizeszType2-1] != 0 ){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    
		    int usedSizeszType2Old = TdrTypeUtil.cstrlen(szType2) + 1;
		    if(usedSizeszType2 != usedSizeszType2Old){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    
		    iRet = srcBuf.readFloat(ref fParam2_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam2_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam2_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam2_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow2_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow2_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow2_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow2_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    // Layer 3 is read with the same sequence.
		    iRet = srcBuf.readInt32(ref iLayer3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }
		    
		    uint usedSizeszType3 = 0;
		    iRet = srcBuf.readUInt32( ref usedSizeszType3); 
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    if (usedSizeszType3 > srcBuf.getLeftSize()){
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }

		    if ((UInt32)szType3.GetLength(0)<usedSizeszType3){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
		    if (1 > usedSizeszType3){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    }
                
		    iRet = srcBuf.readCString(ref szType3, (int)usedSizeszType3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
                
		    if(szType3[usedSizeszType3-1] != 0 ){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    
		    // Same embedded-zero check as for szType1, applied to szType3.
		    int usedSizeszType3Old = TdrTypeUtil.cstrlen(szType3) + 1;
		    if(usedSizeszType3 != usedSizeszType3Old){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    
		    iRet = srcBuf.readFloat(ref fParam3_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam3_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam3_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam3_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow3_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow3_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow3_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow3_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    // Layer 4, the last group, is read the same way.
		    iRet = srcBuf.readInt32(ref iLayer4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }
		    
		    uint usedSizeszType4 = 0;
		    iRet = srcBuf.readUInt32( ref usedSizeszType4); 
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    if (usedSizeszType4 > srcBuf.getLeftSize()){
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }

		    if ((UInt32)szType4.GetLength(0)<usedSizeszType4){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }
		    if (1 > usedSizeszType4){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    }
                
		    iRet = srcBuf.readCString(ref szType4, (int)usedSizeszType4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
                
		    if(szType4[usedSizeszType4-1] != 0 ){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    
		    // Final string check; after it only the eight layer-4 floats remain to be read.
		    int usedSizeszType4Old = TdrTypeUtil.cstrlen(szType4) + 1;
		    if(usedSizeszType4 != usedSizeszType4Old){
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    
		    iRet = srcBuf.readFloat(ref fParam4_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam4_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam4_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam4_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow4_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow4_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow4_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow4_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    // Only reached when every read and check passed.
		    return iRet;
	    }

	       
	    //加载文件
	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    // Same argument checks and wrapping as the unpack wrapper. usedSize below is also set
		    // whether or not load succeeds.
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)){
		    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    
		    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		    
		    usedSize = srcBuf.getUsedSize();
		    
		    return iRet;
	    }
	    
	    /// <summary>
	    /// Reads a fixed-width layout that differs from pack's. There is no length prefix, and each
	    /// string takes a full 93 bytes. Bytes made by pack are therefore not read correctly here.
	    /// With four-byte ints and floats, one record is 16 + 4 × (4 + 93 + 32) = 532 bytes.
	    /// </summary>
	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	    {
		    // This call is made before any field is read; neither pack nor unpack makes it on its
		    // buffer.
		    srcBuf.disableEndian();
		    
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    // Same cutVer clamping as pack and unpack.
		    if (0 == cutVer || CURRVERSION < cutVer) {
			    cutVer = CURRVERSION;
		    }
		    
		    if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    // From here the ints and floats are read in the same order as unpack. Only the string
		    // steps differ.
		    iRet = srcBuf.readInt32(ref iID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readInt32(ref iUse);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readInt32(ref iCountDown);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readInt32(ref iCountDownGrow);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readInt32(ref iLayer1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }
		    
		    // Always 93 bytes, the whole array. Unlike unpack, nothing here checks for a
		    // terminator or compares lengths, so whatever the block holds is copied as is.
		    int usedSizeszType1;
		    usedSizeszType1 = 93;
		    iRet = srcBuf.readCString(ref szType1, (int)usedSizeszType1); 
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
		    	return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam1_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam1_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam1_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam1_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow1_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow1_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow1_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow1_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readInt32(ref iLayer2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }
		    
		    // Fixed 93-byte block for szType2, read without checks.
		    int usedSizeszType2;
		    usedSizeszType2 = 93;
		    iRet = srcBuf.readCString(ref szType2, (int)usedSizeszType2); 
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
		    	return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam2_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam2_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam2_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam2_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow2_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow2_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow2_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow2_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readInt32(ref iLayer3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }
		    
		    // Fixed 93-byte block for szType3.
		    int usedSizeszType3;
		    usedSizeszType3 = 93;
		    iRet = srcBuf.readCString(ref szType3, (int)usedSizeszType3); 
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
		    	return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam3_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam3_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam3_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam3_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow3_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow3_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow3_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow3_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readInt32(ref iLayer4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }
		    
		    // Fixed 93-byte block for szType4. Together the four blocks make up 372 of the
		    // record's 532 bytes.
		    int usedSizeszType4;
		    usedSizeszType4 = 93;
		    iRet = srcBuf.readCString(ref szType4, (int)usedSizeszType4); 
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
		    	return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam4_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam4_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam4_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fParam4_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow4_1);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow4_2);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow4_3);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    iRet = srcBuf.readFloat(ref fGrow4_4);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			    return iRet;
		    }

		    // As in unpack, a failure partway leaves the fields read so far already overwritten.
		    return iRet;
	    }

	    //转化可视化的字符
	    public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
	    {
		    // Builds the text in a new TdrVisualBuf, so nothing is appended to earlier output.
		    TdrVisualBuf destBuf = new TdrVisualBuf();
		    
		    TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		    
		    // buffer is assigned even when iRet reports an error, and then holds only the fields
		    // printed before the failure.
		    buffer = destBuf.getVisualBuf();
		    
		    return iRet;
	    }
	    
	    /// <summary>
	    /// Appends one entry per field to destBuf, in the same order pack uses, passing indent and
	    /// separator through to every print call. Printing stops at the first error.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    // Integer fields use the "{0:d}" format and float fields use "{0:g}". The bracketed
		    // field name is passed along as the label.
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUse]", "{0:d}", iUse);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountDown]", "{0:d}", iCountDown);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountDownGrow]", "{0:d}", iCountDownGrow);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLayer1]", "{0:d}", iLayer1);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    // The byte-array strings go through printString rather than printVariable.
		    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szType1]", szType1);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam1_1]", "{0:g}", fParam1_1);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam1_2]", "{0:g}", fParam1_2);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam1_3]", "{0:g}", fParam1_3);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam1_4]", "{0:g}", fParam1_4);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow1_1]", "{0:g}", fGrow1_1);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow1_2]", "{0:g}", fGrow1_2);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow1_3]", "{0:g}", fGrow1_3);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow1_4]", "{0:g}", fGrow1_4);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLayer2]", "{0:d}", iLayer2);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    // szType2 is printed the same way, between iLayer2 and its floats.
		    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szType2]", szType2);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam2_1]", "{0:g}", fParam2_1);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam2_2]", "{0:g}", fParam2_2);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam2_3]", "{0:g}", fParam2_3);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam2_4]", "{0:g}", fParam2_4);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow2_1]", "{0:g}", fGrow2_1);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow2_2]", "{0:g}", fGrow2_2);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow2_3]", "{0:g}", fGrow2_3);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow2_4]", "{0:g}", fGrow2_4);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLayer3]", "{0:d}", iLayer3);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    // szType3 is printed after iLayer3.
		    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szType3]", szType3);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam3_1]", "{0:g}", fParam3_1);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam3_2]", "{0:g}", fParam3_2);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam3_3]", "{0:g}", fParam3_3);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam3_4]", "{0:g}", fParam3_4);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow3_1]", "{0:g}", fGrow3_1);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow3_2]", "{0:g}", fGrow3_2);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow3_3]", "{0:g}", fGrow3_3);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow3_4]", "{0:g}", fGrow3_4);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLayer4]", "{0:d}", iLayer4);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    // szType4 is the last string; only its layer's floats follow it.
		    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szType4]", szType4);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam4_1]", "{0:g}", fParam4_1);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam4_2]", "{0:g}", fParam4_2);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam4_3]", "{0:g}", fParam4_3);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fParam4_4]", "{0:g}", fParam4_4);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow4_1]", "{0:g}", fGrow4_1);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow4_2]", "{0:g}", fGrow4_2);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow4_3]", "{0:g}", fGrow4_3);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrow4_4]", "{0:g}", fGrow4_4);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet){
			    return iRet;
		    }
		    
		    // Only reached when every field printed without error.
		    return iRet;
	    }

	       
	    /// <summary>
	    /// Checks that the array is non-empty and that size fits within it, wraps the array, and
	    /// returns whatever the buffer overload returns.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	    {
		    if(0 == buffer.GetLength(0) || size > buffer.GetLength(0)){
		    	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    
		    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		    
		    return iRet;
	    }
	    
	    /// <summary>
	    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, whatever the
	    /// buffer holds.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	    {
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }

}
}
