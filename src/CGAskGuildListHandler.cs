		/// <summary>
		/// Static Execute never reads the CGAskGuildList packet and always returns 2.
		/// </summary>
		public class CGAskGuildListHandler
	{
		public CGAskGuildListHandler(){}
		public static uint Execute( CGAskGuildList pPacket )
		{
		    return 2u;
		}
	};
