/*
 * Client packet that carries a fixed-length gift code plus one terminating byte. Read and Write
 * move it as one raw block, and Execute hands the packet to CGExchangeGiftCodeHandler.
 */
using System;

using Network;

public class CGExchangeGiftCode : Packet
{
    public const ushort GS_CHANGE_GIFT_CODE = 559;

    /// <summary>
    /// One byte longer than the code, so that SetGiftCode can store a 0 after it.
    /// </summary>
    private byte[] m_GiftCode = new byte[GameDefine.GIFT_CODE_LEN + 1];

	public CGExchangeGiftCode(){}

	// Read/Write 
	public override bool Read( SocketInputStream iStream )
	{ 
        iStream.Read(m_GiftCode, (uint)(GameDefine.GIFT_CODE_LEN + 1));
        return true;
	}
	public override bool Write( SocketOutputStream oStream )
	{
        oStream.Write(m_GiftCode, (uint)(GameDefine.GIFT_CODE_LEN + 1));
        return true;
	}
	public override uint Execute()
	{
		return (ushort)CGExchangeGiftCodeHandler.Execute( this );
	}


	// 包号
	public override ushort GetPacketID() 
	{
		return CGExchangeGiftCode.GS_CHANGE_GIFT_CODE;
	}

	// 包尺寸
	public override uint GetPacketSize()
	{
        return (uint)(GameDefine.GIFT_CODE_LEN + 1);
	}

	public void SetGiftCode(byte[] giftcode)
	{
        // Copies exactly GIFT_CODE_LEN bytes, so the source must hold at least that many; any
        // longer input is cut off.
        System.Buffer.BlockCopy(giftcode, 0, m_GiftCode, 0, GameDefine.GIFT_CODE_LEN); 
		m_GiftCode[GameDefine.GIFT_CODE_LEN] = 0;
	}

	public byte[] GetGiftCode() { return m_GiftCode; }
}
