		/// <summary>
		/// Static Execute ignores its CGAskMyTileDef argument and returns 2 for any call.
		/// </summary>
		public class CGAskMyTileDefHandler
	{
		public CGAskMyTileDefHandler(){}
		public static uint Execute( CGAskMyTileDef pPacket )
		{
		    return 2u;
		}
	};
