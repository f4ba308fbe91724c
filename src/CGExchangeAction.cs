/*
 * Carries four 32-bit integers (type, id, count and guid step) and reads and writes them in that
 * fixed order. Execute hands the packet to CGExchangeActionHandler.
 */
using System;
public class CGExchangeAction : Packet
{
	int m_nType;
	int m_nID;
	int m_nCount;
	int m_nGuidStep;

	/// <summary>
	/// All four fields start at 0, so any field left unset is sent as 0.
	/// </summary>
	public CGExchangeAction ()
	{
		m_nType = 0;
		m_nID = 0;
		m_nCount = 0;
		m_nGuidStep=0;
	}

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadInt32 (ref m_nType);
		iStream.ReadInt32 (ref m_nID);
		iStream.ReadInt32 (ref m_nCount);
		iStream.ReadInt32 ( ref m_nGuidStep);
		return true;
	}
	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteInt32 (m_nType);
		oStream.WriteInt32 (m_nID);
		oStream.WriteInt32 (m_nCount);
		oStream.WriteInt32 (m_nGuidStep);
		return true;
	}
	public override uint Execute ()
	{
		return CGExchangeActionHandler.Execute (this);
	}
	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_EXCHANGE_ACTION;
	}

	public override uint GetPacketSize ()
	{
		// Four INT32 fields make 16 bytes when integers are four bytes wide.
		uint uiSize = SIZE_INT32 * 4;
		return uiSize;
	}

	/// <summary>
	/// Hides the inherited object.GetType(). A call through a CGExchangeAction reference returns
	/// this int, not the runtime type.
	/// </summary>
	public int GetType ()
	{
		return m_nType;
	}

    public void SetType(int Type)
	{
		m_nType = Type;
	}

	public int GetID ()
	{
		return m_nID;
	}

	public void SetID (int id)
	{
		m_nID = id;
	}

	public int GetCount ()
	{
		return m_nCount;
	}

	public void SetCount (int count)
	{
		m_nCount = count;
	}

    public int GetGuidStep()
    {
        return m_nGuidStep;
    }

    public void SetGuidStep(int count)
    {
        m_nGuidStep = count;
    }
};
