/*
 * A request with an empty body whose meaning lies wholly in its packet ID; nothing is read or
 * written.
 */
using Network;

public class CGResumeGame : Packet
{
	public CGResumeGame()
	{
		
	}
	
	public override bool Read( SocketInputStream iStream )
	{
		return true;
	}
	
	public override bool Write( SocketOutputStream oStream )
	{
		return true;
	}
	
	public override uint Execute()
	{
		return (uint)CGResumeGameHandler.Execute( this );
	}
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_RESUME_GAME; }
	/// <summary>
	/// Zero, since Write adds no bytes.
	/// </summary>
	public override uint GetPacketSize() { return 0; }
};
