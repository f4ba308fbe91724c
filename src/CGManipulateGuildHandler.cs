		/// <summary>
		/// Static Execute returns 2 whatever CGManipulateGuild packet, even null, it gets.
		/// </summary>
		public class CGManipulateGuildHandler
	{
		public CGManipulateGuildHandler(){}
		public static uint Execute( CGManipulateGuild pPacket )
		{
		    return 2u;
		}
	};
