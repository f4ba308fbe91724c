/*
 * Holds two 32-bit integers, iLevel and iMaxDMG, and converts them to and from TDR byte buffers
 * through the tsf4g_tdr_csharp library. pack, unpack and load each have a byte-array overload that
 * wraps the caller's array in a TdrWriteBuf or TdrReadBuf and passes it to a buffer overload. The
 * buffer overload clamps the requested version, then writes or reads the two fields in declaration
 * order. visualize renders both fields as labelled text, and getSizeInfo reports that no size
 * information is set. Every method returns a TdrError.ErrorType and stops at the first step that
 * does not give TDR_NO_ERROR.
 */
using UnityEngine;

using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class DMGCheck : tsf4g_csharp_interface
	{
		public DMGCheck ()
		{
			}
	
    	/// <summary>
    	/// BASEVERSION and CURRVERSION bound the cutVer taken by pack, unpack and load; both are 1,
    	/// so every call that gets past the checks works with version 1.
    	/// </summary>
    	public static readonly uint  BASEVERSION = 1;
    	public static readonly uint  CURRVERSION = 1;
    	
	    /// <summary>
	    /// Does no setup and returns TDR_NO_ERROR; the fields keep the C# default of 0 until they
	    /// are assigned or read from a buffer.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType  iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    		return iRet;
    	}
    	
    	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer ,  int size ,  ref int usedSize ,  uint cutVer) 
    	{
        	// Rejects a null or empty array, or a size larger than the array, before any buffer
        	// object is built.
        	if ( (	null == buffer) || (	0 == buffer.GetLength(0)	) || (	size > buffer.GetLength(0)	)) 
        	{
            	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        	}

		    tsf4g_tdr_csharp.TdrWriteBuf  writeBuf = new tsf4g_tdr_csharp.TdrWriteBuf (	ref buffer	,	size	);
		    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = pack( ref writeBuf, cutVer );

		    // buffer and usedSize are replaced only on success; on failure the caller's variables
		    // keep their old values.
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
    		// A cutVer of 0 or one above CURRVERSION means the current version: 0 becomes 1, and 7
    		// also becomes 1.
    		if ((	0 == cutVer	) ||	(	CURRVERSION < cutVer	)	) 
    		{
        		cutVer = CURRVERSION;
    		}

    		if (BASEVERSION > cutVer	) 
    		{
        		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}



		    // The write order, iLevel then iMaxDMG, is the layout; unpack and load read in the
		    // same order, so changing it on one side breaks the others.
		    iRet = destBuf.writeInt32(iLevel);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = destBuf.writeInt32(iMaxDMG);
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

        
        	tsf4g_tdr_csharp.TdrReadBuf  readBuf = new tsf4g_tdr_csharp.TdrReadBuf ( ref buffer ,	size	);
        	tsf4g_tdr_csharp.TdrError.ErrorType  iRet = unpack( ref readBuf, cutVer );
			// usedSize is taken from the reader whether or not unpacking succeeded.
			usedSize = readBuf.getUsedSize();
	
	        return iRet;
        	
    	}

	    public tsf4g_tdr_csharp.TdrError.ErrorType unpack ( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer) 
	    {
	        tsf4g_tdr_csharp.TdrError.ErrorType  iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( (	0 == cutVer	) || (	CURRVERSION < cutVer	)	) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer	) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

		    iRet = srcBuf.readInt32( ref iLevel);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iMaxDMG);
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

		    tsf4g_tdr_csharp.TdrReadBuf  readBuf = new tsf4g_tdr_csharp.TdrReadBuf (	ref buffer	,	size	);
		    tsf4g_tdr_csharp.TdrError.ErrorType  iRet = load ( ref readBuf, cutVer );
			usedSize = readBuf.getUsedSize();

        	return iRet;
        	
    	}

    	public tsf4g_tdr_csharp.TdrError.ErrorType load ( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer) 
    	{		

        	// load reads the same two fields as unpack and differs only in calling disableEndian
        	// on the reader first.
        	srcBuf.disableEndian();
        	
        	tsf4g_tdr_csharp.TdrError.ErrorType  iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( (	0 == cutVer	) || (	CURRVERSION < cutVer	)	) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer	) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

		    iRet = srcBuf.readInt32( ref iLevel);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

		    iRet = srcBuf.readInt32( ref iMaxDMG);
		    if (	iRet != TdrError.ErrorType.TDR_NO_ERROR	) 
		    {
		        return iRet;
			}

    		return iRet;
        	
    	}

    	public tsf4g_tdr_csharp.TdrError.ErrorType visualize ( ref string	buffer , int indent , char separator	) 
    	{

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

			// Each field is printed with its bracketed name and the {0:d} decimal format, in
			// declaration order.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iLevel]" , "{0:d}" , iLevel );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)  
            {
                return iRet;
            }

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable ( ref destBuf , indent , separator, "[iMaxDMG]" , "{0:d}" , iMaxDMG );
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
		public int iLevel;
		public int iMaxDMG;
    }
	
}
