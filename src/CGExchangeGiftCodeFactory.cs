/*
 * Factory that creates empty CGExchangeGiftCode packets for that packet ID.
 */
using Network;


public class CGExchangeGiftCodeFactory : PacketFactory 
{
    public CGExchangeGiftCodeFactory()
	{

	}
	public override Packet CreatePacket()
	{
		return new CGExchangeGiftCode();
	}
	
	public override ushort GetPacketID()
	{
		return CGExchangeGiftCode.GS_CHANGE_GIFT_CODE;
	}
	
	//包的最大长度
	public override uint GetPacketMaxSize()
	{
        // The same fixed length that the packet reports as its size.
        return (uint)(GameDefine.GIFT_CODE_LEN + 1);
	}
}
