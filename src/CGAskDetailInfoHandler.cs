		/// <summary>
		/// Static Execute never reads its CGAskDetailInfo packet; every call returns 2.
		/// </summary>
		public class CGAskDetailInfoHandler
	{
		public CGAskDetailInfoHandler(){}
		public static uint Execute( CGAskDetailInfo pPacket )
		{
		    return 2u;
		}
	};
