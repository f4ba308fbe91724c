/// <summary>
/// Creates CGManipulateGuild packets for the CMD_CG_MANIPULATEGUILD id.
/// </summary>
public class CGManipulateGuildFactory : PacketFactory
{
	public CGManipulateGuildFactory ()
	{

	}

	public override Packet CreatePacket ()
	{

		return new CGManipulateGuild ();
	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_MANIPULATEGUILD;
	}

	/// <summary>
	/// Taking the usual sizes, this totals 24 + 3 × 257 = 795 bytes.
	/// </summary>
	public override uint GetPacketMaxSize ()
	{

		// 256:最大字符串长度 1: 长度记录所占字节   
		// 3:三个字符串的大小  
		return SIZE_INT32 + SIZE_INT64 + SIZE_UINT32 + SIZE_INT64 + SIZE_UINT8 + SIZE_UINT8 * 256 + 
						               SIZE_UINT8 + SIZE_UINT8 * 256 + 
						               SIZE_UINT8 + SIZE_UINT8 * 256;
	}
};
