	/// <summary>
	/// Creates CGExchangeAction packets. Their maximum size equals the fixed four-integer size the
	/// packet always reports.
	/// </summary>
	public class CGExchangeActionFactory : PacketFactory
	{
		public CGExchangeActionFactory ()
		{
		}

		public override Packet CreatePacket ()
		{

			return new CGExchangeAction ();
		}

		public override ushort GetPacketID ()
		{
			return (int)PacketType.CMD_CG_EXCHANGE_ACTION;
		}

	    public override uint GetPacketMaxSize ()
		{
			uint uiSize = SIZE_INT32*4;
			return  uiSize;

		}
	};
