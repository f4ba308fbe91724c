/// <summary>
/// Carries a hero operation's outcome as a HERO_GUID_t plus three 32-bit integers for result, type
/// and index; Execute hands the packet to GCManipulateHeroRetHandler.
/// </summary>
public class GCManipulateHeroRet : Packet
{
	private HERO_GUID_t m_GUID;

	private int m_bRet;

	private int m_Type;

	private int m_index;

	public GCManipulateHeroRet()
	{
		this.m_GUID = new HERO_GUID_t();
		this.m_bRet = 0;
		this.m_Type = -1;
		this.m_index = 0;
	}

	/// <summary>
	/// Order must match Write exactly: GUID, then result, type and index.
	/// </summary>
	public override bool Read(SocketInputStream iStream)
	{
		this.m_GUID.Read(iStream);
		iStream.ReadInt32(ref this.m_bRet);
		iStream.ReadInt32(ref this.m_Type);
		iStream.ReadInt32(ref this.m_index);
		return true;
	}

	public override bool Write(SocketOutputStream oStream)
	{
		this.m_GUID.Write(oStream);
		oStream.WriteInt32(this.m_bRet);
		oStream.WriteInt32(this.m_Type);
		oStream.WriteInt32(this.m_index);
		return true;
	}

	public override uint Execute()
	{
		return GCManipulateHeroRetHandler.Execute(this);
	}

	public override ushort GetPacketID()
	{
		return 25;
	}

	public override uint GetPacketSize()
	{
		// Three 4-byte integers take 12 of the 24 bytes, leaving 12 counted for the GUID.
		uint size = 24u;
		return size;
	}

	public void SetGUID(HERO_GUID_t GUID)
	{
		this.m_GUID = GUID;
	}

	public HERO_GUID_t GetGUID()
	{
		return this.m_GUID;
	}

	public int GetRet()
	{
		return this.m_bRet;
	}

	public void SetRet(int ret)
	{
		this.m_bRet = ret;
	}

	/// <summary>
	/// Hides object.GetType with new, so calls through a Packet or object reference reach the
	/// runtime type instead of m_Type.
	/// </summary>
	public new int GetType()
	{
		return this.m_Type;
	}

	public void SetType(int type)
	{
		this.m_Type = type;
	}

	public int GetIndex()
	{
		return this.m_index;
	}

	public void SetIndex(int index)
	{
		this.m_index = index;
	}
}
