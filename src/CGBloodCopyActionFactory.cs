/// <summary>
/// Creates CGBloodCopyAction packets and reports the largest possible body: four header bytes plus
/// 255 BLOOD_LOSS_LIFE records, the most that m_HeroCount can count.
/// </summary>
public class CGBloodCopyActionFactory : PacketFactory
{
    public override Packet CreatePacket()
    {
        return new CGBloodCopyAction();
    }
    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_BLOOD_COPY_ACTION;
    }
    public override uint GetPacketMaxSize()
    {
        return sizeof(byte) * 4 + BLOOD_LOSS_LIFE.GetSize() * 255;
    }
}
