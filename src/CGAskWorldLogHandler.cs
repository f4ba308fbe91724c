		/// <summary>
		/// Static Execute returns 2 for every CGAskWorldLog, null included, without reading it.
		/// </summary>
		public class CGAskWorldLogHandler
	{
		public CGAskWorldLogHandler(){}
		public static uint Execute( CGAskWorldLog pPacket )
		{
		    return 2u;
		}
	};
