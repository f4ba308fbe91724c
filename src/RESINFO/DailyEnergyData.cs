/*
 * Holds a record of sixteen fields and converts it to and from TDR buffers through
 * tsf4g_tdr_csharp: an ID, two byte-array C strings and thirteen more 32-bit integers. The
 * byte-array overloads of pack, unpack and load wrap the caller's array in a TdrWriteBuf or
 * TdrReadBuf and pass it to buffer overloads that walk the fields in declaration order. pack and
 * unpack share a layout in which each string comes after a 32-bit byte count that includes its
 * terminating zero. load calls disableEndian and reads each string as a fixed 93-byte block.
 * visualize prints every field as labelled text, and the first failing step of any method ends the
 * call, leaving earlier fields already written or read.
 */
using UnityEngine;

using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class DailyEnergyData : tsf4g_csharp_interface
	{
		public DailyEnergyData ()
		{
			{
    // Both strings get 93-byte arrays: pack allows at most 92 characters plus the terminator,
    // unpack rejects length prefixes larger than the array, and load reads exactly 93 bytes into
    // each.
    this.szEnergyTitle=new byte[93];
    this.szEnergyContent=new byte[93];
}			}
	
    	/// <summary>
    	/// BASEVERSION and CURRVERSION are both 1, so every call that passes the version checks
    	/// below works with version 1.
    	/// </summary>
    	public static readonly uint  BASEVERSION = 1;
    	public static readonly uint  CURRVERSION = 1;
    	
	    /// <summary>
	    /// Does no setup and returns TDR_NO_ERROR; the constructor has already allocated the string
	    /// arrays and the integers start at 0.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType  iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    		return iRet;
    	}
    	
    	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer ,  int size ,  ref int usedSize ,  uint cutVer) 
    	{
        	// Rejects a null or empty array, or a size larger than the array, before any writer is
        	// built.
        	if ( (	null == buffer) || (	0 == buffer.GetLength(0)	) || (	size > buffer.GetLength(0)	)) 
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        	}

		    tsf4g_tdr_csharp.TdrWriteBuf  writeBuf = new tsf4g_tdr_csharp.TdrWriteBuf (	ref buffer	,	size	);
		    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = pack( ref writeBuf, cutVer );

		    // buffer and usedSize are replaced only on success; a failed pack leaves the caller's
		    // variables unchanged, though bytes may already be in the array.
		    if (	iRet == TdrError.ErrorType.TDR_NO_ERROR	)
		    {
        		buffer = writeBuf.getBeginPtr();
		        usedSize = writeBuf.getUsedSize();
		    }
    		return iRet;
        	
    	}

    	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf ,  uint cutVer) 
    	{
        	tsf4g_tdr_csharp.TdrError.ErrorType  iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    		// A cutVer of 0 or one above CURRVERSION is treated as the current version: 0 becomes
    		// 1 and 9 becomes 1.
    		if ((	0 == cutVer	) ||	(	CURRVERSION < cutVer	)	) 
    		{
        		cutVer = CURRVERSION;
    		}

    		if (BASEVERSION > cutVer	) 
    		{
        		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}



		    // The ID goes first; unpack and load read it first too, so the order here fixes the
		    // layout.
		    iRet = destBuf.writeInt32(iDailyEnergyID);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			// _iUsedSize_1 records where the 4-byte length prefix belongs, and reserve skips those
			// bytes so the string can be written first and its length filled in afterwards.
			int _iUsedSize_1 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			// _iUsedSize_2 marks the first string byte, the base for measuring how many bytes the
			// string took.
			int _iUsedSize_2 = destBuf.getUsedSize();
			// cstrlen counts the bytes before the first zero; a count of 93 or more leaves no room
			// for a terminator within 93 bytes, so the call fails here after the prefix space has
			// been reserved.
			int _strLen_1 = TdrTypeUtil.cstrlen(szEnergyTitle);
			if (_strLen_1 >= 93)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szEnergyTitle,_strLen_1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			// writeCString is given only the counted characters, so the terminating zero is
			// written separately and counts toward the prefix.
			iRet = destBuf.writeUInt8(0);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			// For a title of "abc", 3 bytes plus the zero are written, so _iCurPackLen_1 is 4, and
			// writeUInt32 with an offset stores that 4 in the reserved slot at _iUsedSize_1 rather
			// than at the end.
			int _iCurPackLen_1 = destBuf.getUsedSize() - _iUsedSize_2;
			iRet = destBuf.writeUInt32((uint)_iCurPackLen_1,_iUsedSize_1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			// The content string repeats the reserve, measure, write, terminate and backfill steps
			// with its own position markers.
			int _iUsedSize_16 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			int _iUsedSize_17 = destBuf.getUsedSize();
			int _strLen_2 = TdrTypeUtil.cstrlen(szEnergyContent);
			if (_strLen_2 >= 93)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szEnergyContent,_strLen_2);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			iRet = destBuf.writeUInt8(0);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			int _iCurPackLen_2 = destBuf.getUsedSize() - _iUsedSize_17;
			iRet = destBuf.writeUInt32((uint)_iCurPackLen_2,_iUsedSize_16);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    // After the strings come the four start and end fields and then three bonus triples,
		    // each a plain 32-bit write in declaration order that unpack and load follow.
		    iRet = destBuf.writeInt32(iStartHour);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iStartMin);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iEndHour);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iEndMin);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iBonusType1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iBonusID1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iBonusNum1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iBonusType2);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iBonusID2);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iBonusNum2);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iBonusType3);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iBonusID3);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iBonusNum3);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}



    		return iRet;
        	
    	}

	    public tsf4g_tdr_csharp.TdrError.ErrorType unpack ( ref byte[] buffer ,  int size ,  ref int usedSize , uint cutVer) 
	    {
        	if ( (	null == buffer) || (	0 == buffer.GetLength(0)	) || (	size > buffer.GetLength(0)	)) 
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        	}

        
        	// Builds a reader over the first size bytes of the array and hands it to the buffer
        	// overload.
        	tsf4g_tdr_csharp.TdrReadBuf  readBuf = new tsf4g_tdr_csharp.TdrReadBuf ( ref buffer ,	size	);
        	tsf4g_tdr_csharp.TdrError.ErrorType  iRet = unpack( ref readBuf, cutVer );
			// usedSize is taken from the reader whether or not unpacking succeeded.
			usedSize = readBuf.getUsedSize();
	
	        return iRet;
        	
    	}

	    public tsf4g_tdr_csharp.TdrError.ErrorType unpack ( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer) 
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType  iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // The version is clamped exactly as in pack, so 0 and values above 1 both become 1.
            if ( (	0 == cutVer	) || (	CURRVERSION < cutVer	)	) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer	) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

		    iRet = srcBuf.readInt32( ref iDailyEnergyID);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			// Reads the prefix that pack backfilled; it counts the string bytes plus the
			// terminator.
			uint _iCurPackLen_1 = 0;
			iRet = srcBuf.readUInt32( ref _iCurPackLen_1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			// The prefix must not claim more bytes than the reader has left, or the string read
			// would run past the end.
			if ((_iCurPackLen_1 > srcBuf.getLeftSize()))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// A prefix above the array length, 93 here, would not fit in szEnergyTitle.
			if (((int)_iCurPackLen_1 > szEnergyTitle.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			// A prefix of 0 is refused because the terminator check below reads index prefix minus
			// 1.
			if ((1 > _iCurPackLen_1))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			// Copies exactly the prefixed number of bytes into szEnergyTitle.
			iRet = srcBuf.readCString ( ref szEnergyTitle, (int)_iCurPackLen_1 );
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			// The last byte read must be the terminating zero that pack wrote.
			if (szEnergyTitle[_iCurPackLen_1 - 1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The first zero must also be that last byte: with a prefix of 4, "abc\0" gives
			// cstrlen 3 plus 1 = 4 and passes, while "a\0c\0" gives 2 and fails as a conflict.
			int _iCStrLen_1 = TdrTypeUtil.cstrlen(szEnergyTitle) + 1;
			if (	_iCurPackLen_1 != _iCStrLen_1	) 
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The content string goes through the same prefix, remaining-size, capacity, minimum,
			// terminator and embedded-zero checks with its own variables.
			uint _iCurPackLen_16 = 0;
			iRet = srcBuf.readUInt32( ref _iCurPackLen_16);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			if ((_iCurPackLen_16 > srcBuf.getLeftSize()))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (((int)_iCurPackLen_16 > szEnergyContent.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if ((1 > _iCurPackLen_16))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString ( ref szEnergyContent, (int)_iCurPackLen_16 );
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			if (szEnergyContent[_iCurPackLen_16 - 1] != 0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int _iCStrLen_16 = TdrTypeUtil.cstrlen(szEnergyContent) + 1;
			if (	_iCurPackLen_16 != _iCStrLen_16	) 
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

		    // The integers follow in the order pack wrote them; a failure leaves every field read
		    // so far already updated.
		    iRet = srcBuf.readInt32( ref iStartHour);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iStartMin);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iEndHour);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iEndMin);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusType1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusID1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusNum1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusType2);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusID2);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusNum2);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusType3);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusID3);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusNum3);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

	        return iRet;
	        	
    	}

    	public tsf4g_tdr_csharp.TdrError.ErrorType load ( ref byte[] buffer ,  int size ,  ref int usedSize , uint cutVer) 
    	{
    		if (  (	null == buffer) || (	0 == buffer.GetLength(0)	) || (	size > buffer.GetLength(0)	)) 
    		{
        		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}

		    // Builds a reader over the first size bytes and passes it to the buffer overload.
		    tsf4g_tdr_csharp.TdrReadBuf  readBuf = new tsf4g_tdr_csharp.TdrReadBuf (	ref buffer	,	size	);
		    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = load ( ref readBuf, cutVer );
			// usedSize is taken from the reader whether or not loading succeeded.
			usedSize = readBuf.getUsedSize();

        	return iRet;
        	
    	}

    	public tsf4g_tdr_csharp.TdrError.ErrorType load ( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer) 
    	{		

        	// disableEndian is applied to the reader before any field is read; unpack does not
        	// call it.
        	srcBuf.disableEndian();
        	
        	tsf4g_tdr_csharp.TdrError.ErrorType  iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // The version is clamped as in pack and unpack.
            if ( (	0 == cutVer	) || (	CURRVERSION < cutVer	)	) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer	) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

		    iRet = srcBuf.readInt32( ref iDailyEnergyID);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

			// Each string is read as a fixed 93 bytes with no length prefix and none of unpack's
			// terminator checks, so this input layout is not the one pack writes.
			int _strLen_1 = 93;
			iRet = srcBuf.readCString( ref szEnergyTitle , _strLen_1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	)
		    {
		        return iRet;
			}

			int _strLen_16 = 93;
			iRet = srcBuf.readCString( ref szEnergyContent , _strLen_16);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	)
		    {
		        return iRet;
			}

		    // The integers follow in the same order as in pack and unpack.
		    iRet = srcBuf.readInt32( ref iStartHour);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iStartMin);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iEndHour);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iEndMin);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusType1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusID1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusNum1);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusType2);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusID2);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusNum2);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusType3);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusID3);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iBonusNum3);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

    		return iRet;
        	
    	}

    	public tsf4g_tdr_csharp.TdrError.ErrorType visualize ( ref string	buffer , int indent , char separator	) 
    	{

		    // A fresh text buffer is built for each call, so output never collects across calls.
		    tsf4g_tdr_csharp.TdrVisualBuf  visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf (); 
		    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = visualize ( ref visualBuf, indent, separator );

		    // The text is copied out even when a print step failed, so the caller may get partial
		    // output along with the error.
		    buffer = visualBuf.getVisualBuf();

        	return iRet;
    	}
    	public tsf4g_tdr_csharp.TdrError.ErrorType visualize ( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf , int indent , char separator	) 
    	{

        	tsf4g_tdr_csharp.TdrError.ErrorType  iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Integer fields use printVariable with the {0:d} decimal format and their bracketed
			// names.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iDailyEnergyID]" , "{0:d}" , iDailyEnergyID );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			// The two byte arrays go through printString rather than a numeric format.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString ( ref destBuf , indent , separator , "[szEnergyTitle]" , szEnergyTitle);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString ( ref destBuf , indent , separator , "[szEnergyContent]" , szEnergyContent);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iStartHour]" , "{0:d}" , iStartHour );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iStartMin]" , "{0:d}" , iStartMin );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iEndHour]" , "{0:d}" , iEndHour );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iEndMin]" , "{0:d}" , iEndMin );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iBonusType1]" , "{0:d}" , iBonusType1 );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iBonusID1]" , "{0:d}" , iBonusID1 );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iBonusNum1]" , "{0:d}" , iBonusNum1 );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iBonusType2]" , "{0:d}" , iBonusType2 );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iBonusID2]" , "{0:d}" , iBonusID2 );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iBonusNum2]" , "{0:d}" , iBonusNum2 );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iBonusType3]" , "{0:d}" , iBonusType3 );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iBonusID3]" , "{0:d}" , iBonusID3 );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iBonusNum3]" , "{0:d}" , iBonusNum3 );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

    		return iRet;
    	}

    	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer,  int size, ref uint sizeInfo ) 
    	{
        	if ( (	0 == buffer.GetLength(0)	) ||	(	size > buffer.GetLength(0)	)) 
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        	}

	        // Builds a reader over the array only to pass it to the overload below.
	        tsf4g_tdr_csharp.TdrReadBuf  readBuf = new tsf4g_tdr_csharp.TdrReadBuf ( ref buffer,size	);
        	tsf4g_tdr_csharp.TdrError.ErrorType  iRet = getSizeInfo( readBuf, ref sizeInfo );

    		return iRet;
    	}


	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf	srcBuf , ref uint sizeInfo) 
	    {
	        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo is
	        // never changed.
	        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }

		/// <summary>
		/// Public fields filled by unpack and load and written by pack; their declaration order
		/// matches the packed order.
		/// </summary>
		public int iDailyEnergyID;
		/// <summary>
		/// The two strings are 93-byte arrays allocated by the constructor; the text ends at the
		/// first zero byte, which pack and unpack both rely on through cstrlen.
		/// </summary>
		public byte[] szEnergyTitle;
		public byte[] szEnergyContent;
		public int iStartHour;
		public int iStartMin;
		public int iEndHour;
		public int iEndMin;
		public int iBonusType1;
		public int iBonusID1;
		public int iBonusNum1;
		public int iBonusType2;
		public int iBonusID2;
		public int iBonusNum2;
		public int iBonusType3;
		public int iBonusID3;
		public int iBonusNum3;
    }
	
}
