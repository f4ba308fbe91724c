/// <summary>
/// Creates empty CGChat packets for the CMD_CG_CHAT id and reports an upper bound on their size.
/// </summary>
public class CGChatFactory : PacketFactory
{
	public CGChatFactory ()
	{
	}

	public override Packet CreatePacket ()
	{

		return new CGChat ();
	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_CHAT;
	}

	/// <summary>
	/// Sums every field as if all were present at full length, including 256 text bytes, 10 item
	/// pairs, a 40-byte name and an 8-byte guid.
	/// </summary>
	public override uint GetPacketMaxSize ()
	{
		return  SIZE_UINT8 + SIZE_UINT8 + SIZE_UINT8 + 256 * SIZE_UINT8 + SIZE_UINT8
			+ 10 * (SIZE_UINT32 + SIZE_UINT8) + SIZE_UINT8 + 40 * SIZE_UINT8 + SIZE_UINT8 + SIZE_UINT16
			+ SIZE_UINT32 + SIZE_UINT8 + SIZE_UINT32 + SIZE_INT64;
	}
};
