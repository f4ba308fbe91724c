		/// <summary>
		/// Static Execute never reads the CGSendWorldMsg packet; every call returns 2.
		/// </summary>
		public class CGSendWorldMsgHandler
	{
		public CGSendWorldMsgHandler(){}
		public static uint Execute( CGSendWorldMsg pPacket )
		{
		    return 2u;
		}
	};
