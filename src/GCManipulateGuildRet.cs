/*
 * Carries one unsigned 32-bit guild-operation result under packet ID 70, hands itself to
 * GCManipulateGuildRetHandler on Execute, and exposes the value as MANIPULATE_GUILD_RET.
 */
using Framework.Managers;

public class GCManipulateGuildRet : Packet
{
	private uint m_Result;

	public GCManipulateGuildRet()
	{
	}

	public override bool Read(SocketInputStream iStream)
	{
		iStream.ReadUInt32(ref this.m_Result);
		return true;
	}

	public override bool Write(SocketOutputStream oStream)
	{
		oStream.WriteUInt32(this.m_Result);
		return true;
	}

	public override uint Execute()
	{
		return GCManipulateGuildRetHandler.Execute(this);
	}

	public override ushort GetPacketID()
	{
		return 70;
	}

	public override uint GetPacketSize()
	{
		// Matches the lone UInt32 field.
		return 4u;
	}

	public MANIPULATE_GUILD_RET GetResult()
	{
		return (MANIPULATE_GUILD_RET)(int)this.m_Result;
	}
}
