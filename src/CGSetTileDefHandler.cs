		/// <summary>
		/// Static Execute needs no instance; it ignores CGSetTileDef and returns 2.
		/// </summary>
		public class CGSetTileDefHandler
	{
		public CGSetTileDefHandler(){}
		public static uint Execute( CGSetTileDef pPacket )
		{
		    return 2u;
		}
	};
