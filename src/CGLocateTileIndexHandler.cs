		/// <summary>
		/// Static Execute never reads its CGLocateTileIndex argument; every call returns 2.
		/// </summary>
		public class CGLocateTileIndexHandler
	{
		public CGLocateTileIndexHandler(){}
		public static uint Execute( CGLocateTileIndex pPacket )
		{
		    return 2u;
		}
	};
