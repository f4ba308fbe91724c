/// <summary>
/// Creates CGGetBloodForm packets, whose maximum size is the single difficulty byte.
/// </summary>
public class CGGetBloodFormFactory : PacketFactory
{

	public CGGetBloodFormFactory() 
	{ 

	}

	public override Packet CreatePacket() 
	{ 
		return new CGGetBloodForm() ; 
	}

	public override ushort GetPacketID() { return (int)PacketType.CMD_CG_GET_BLOOD_FORM; }
	public override uint GetPacketMaxSize() { return ( SIZE_UINT8 ); }
};
