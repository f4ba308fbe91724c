 /// <summary>
 /// Creates CGManipulateHero packets. The maximum size sums the header, every optional field, 512
 /// records and a full 30-id list.
 /// </summary>
 public class CGManipulateHeroFactory:PacketFactory
 {
	public CGManipulateHeroFactory()
	{
	}

	public override Packet CreatePacket()
	{

		return new CGManipulateHero();
	}

	public override ushort GetPacketID()
	{
		return (int)PacketType.CMD_CG_MANIPULATEHERO;
	}

	public override uint GetPacketMaxSize()
	{

		return  2+4+4+1+4+4+ITEM_BRIEF_INFO.GetSize()*512 + 1+30;
	}
 };
