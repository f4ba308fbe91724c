		/// <summary>
		/// Static Execute returns constant 2; the CGEnterScene packet is never read.
		/// </summary>
		public class CGEnterSceneHandler
	{
		public CGEnterSceneHandler(){}
		public static uint Execute( CGEnterScene pPacket )
		{
		    return 2u;
		}
	};
