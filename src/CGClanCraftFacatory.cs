/// <summary>
/// Creates CGClanCraft packets under the CMD_CG_CLAN_CRAFT_INFO id. Their maximum size is the one
/// operation byte.
/// </summary>
public class CGClanCraftFacatory : PacketFactory
{
	public CGClanCraftFacatory ()
	{

	}

	public override Packet CreatePacket ()
	{

		return new CGClanCraft ();
	}

	public override ushort GetPacketID ()
	{

		return (ushort)PacketType.CMD_CG_CLAN_CRAFT_INFO;
	}

	public override uint GetPacketMaxSize ()
	{

		return SIZE_UINT8;
	}
};
