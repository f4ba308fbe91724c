/*
 * Holds a client chat message and moves it to and from the socket byte stream. The wire form is
 * three header bytes (chat type, share type and text length), then the text, then fields chosen by
 * chat type. Callers fill the packet through the setters and AddItem, and GetPacketSize follows
 * Write's per-type layout to total the bytes. Read takes only the broadcast byte for normal chat
 * and only the guild id for guild chat, and never reads the item list. Execute passes the packet
 * to CGChatHandler, and CGChatFactory creates it for the CMD_CG_CHAT id.
 */
using System;
public class CGChat : Packet
{
	/// <summary>
	/// Cast to ENUM_CHAT_TYPE, this picks which trailing fields Read, Write and GetPacketSize
	/// handle after the text.
	/// </summary>
	byte m_ChatType;
	/// <summary>
	/// For normal chat it is cast to CHAT_SHARED_TYPE to choose between the item list and the
	/// index. For guild chat Write matches it against 1 and 2. For shared chat any nonzero value
	/// adds the sub-type and the index.
	/// </summary>
	byte m_ShareType;
	/// <summary>
	/// Number of text bytes sent. It is a byte, so it never exceeds 255, and SetContex counts the
	/// terminator in it.
	/// </summary>
	byte m_ContexSize;
	byte m_TargetSize;
	short m_GuildID;
	/// <summary>
	/// Fixed 256-byte text buffer. Only its first m_ContexSize bytes go on the wire.
	/// </summary>
	byte[] m_Contex = new byte[256];
	/// <summary>
	/// Fixed 40-byte buffer for the tell target. Only its first m_TargetSize bytes are sent.
	/// </summary>
	byte[] m_TargetName = new byte[40];

	//共享物品 用于召集队友
	uint[] m_ItemID = new uint[10];
	/// <summary>
	/// Parallel to m_ItemID: entry i is the count for item i. Only the first m_ItemCount pairs are
	/// written.
	/// </summary>
	byte[] m_ItemNum = new byte[10];
	byte m_ItemCount;

	byte m_Broadcast;
	//补给分享子类型
	byte m_SubType;
	//FISHING_CATCH.xml 表格 id
	uint m_Index;
	long m_Guid;

	public CGChat ()
	{

	}

	/// <summary>
	/// Reads the header, then exactly as many text bytes as the length byte announced, then the
	/// per-type fields. It always returns true.
	/// </summary>
	public override bool Read (SocketInputStream iStream)
	{

		iStream.ReadUInt8 (ref m_ChatType);
		iStream.ReadUInt8 (ref m_ShareType);
		iStream.ReadUInt8 (ref m_ContexSize);
		if (m_ContexSize >= 256) {
			m_ContexSize = 255;
		}
		iStream.Read (m_Contex, 1u * m_ContexSize);
		// Forces the last buffer byte to 0, so the 256-byte buffer ends in a terminator whatever
		// was read.
		m_Contex [255] = 0;
		// Only normal, tell, guild and shared chat read extra fields; barrage, system and unknown
		// types end after the text.
		switch ((ENUM_CHAT_TYPE)m_ChatType) {
		case ENUM_CHAT_TYPE.CHAT_TYPE_NORMAL:
			{
				iStream.ReadUInt8 (ref m_Broadcast);
			}
			break;
		case ENUM_CHAT_TYPE.CHAT_TYPE_BARRAG:
		case ENUM_CHAT_TYPE.CHAT_TYPE_SYSTEM:
			{
			}
			break;
		case ENUM_CHAT_TYPE.CHAT_TYPE_TELL:
			{
				iStream.ReadUInt8 (ref m_TargetSize);
				// Caps the name length at the 40-byte buffer before reading into m_TargetName.
				if (m_TargetSize > 40) {
					m_TargetSize = 40;
				}
				iStream.Read (m_TargetName, m_TargetSize * 1u);
				m_TargetName [39] = 0;
			}
			break;
		case ENUM_CHAT_TYPE.CHAT_TYPE_GUILD:
			{
				iStream.ReadInt16 (ref m_GuildID);
			}
			break;
		case ENUM_CHAT_TYPE.CHAT_TYPE_SHARED:
			// The sub-type and index follow only when the share type read earlier is nonzero.
			if (m_ShareType > 0) {
				iStream.ReadUInt8 (ref m_SubType);
				iStream.ReadUInt32 (ref m_Index);
			}
			break;
		default:
			break;
		}
		return true;
	}

	/// <summary>
	/// Writes the same header and text that Read takes, then the fields for the chat type. Normal
	/// chat adds the broadcast byte and, by share type, the item list or the index. Guild chat adds
	/// the guild id and, for share type 1 or 2, one of the same two tails. Tell adds the name, and
	/// shared chat adds the sub-type and index.
	/// </summary>
	public override bool Write (SocketOutputStream oStream)
	{

		oStream.WriteUInt8 (m_ChatType);
		oStream.WriteUInt8 (m_ShareType);
		// The length byte goes out before the text, so the receiver knows how many text bytes
		// follow.
		oStream.WriteUInt8 (m_ContexSize);
		if (m_ContexSize >= 256) {
			m_ContexSize = 255;
		}
		oStream.Write (m_Contex, 1u * m_ContexSize);
		m_Contex [255] = 0;
		switch ((ENUM_CHAT_TYPE)m_ChatType) {
		case ENUM_CHAT_TYPE.CHAT_TYPE_NORMAL:
			{


				oStream.WriteUInt8 (m_Broadcast);
				// Share types other than the two named ones add nothing after the broadcast byte.
				switch ((CHAT_SHARED_TYPE)m_ShareType) {
				case CHAT_SHARED_TYPE.SHARED_TYPE_SUMMON:
					{
						oStream.WriteUInt8 (m_SubType);
						oStream.WriteUInt8 (m_ItemCount);
						// Writes the m_ItemCount id/count pairs that AddItem stored, in the order
						// they were added.
						for (int i = 0; i < m_ItemCount; i++) {
							oStream.WriteUInt32 (m_ItemID [i]);
							oStream.WriteUInt8 (m_ItemNum [i]);
						}
					}
					break;
				case CHAT_SHARED_TYPE.SHARED_TYPE_WORLDLOG:
					{
						oStream.WriteUInt32 (m_Index);
					}
					break;
				}
			}
			break;
		case ENUM_CHAT_TYPE.CHAT_TYPE_BARRAG:
		case ENUM_CHAT_TYPE.CHAT_TYPE_SYSTEM:
			{
			}
			break;
		case ENUM_CHAT_TYPE.CHAT_TYPE_TELL:
			{
				oStream.WriteUInt8 (m_TargetSize);
				if (m_TargetSize > 40) {
					m_TargetSize = 40;
				}
				oStream.Write (m_TargetName, m_TargetSize * 1u);
				m_TargetName [39] = 0;
			}
			break;
		case ENUM_CHAT_TYPE.CHAT_TYPE_GUILD:
			{
				oStream.WriteInt16 (m_GuildID);
				if (m_ShareType > 0) {
					// Share types other than 1 and 2 add nothing after the guild id.
					switch (m_ShareType) {
					case 1:
						{
							oStream.WriteUInt8 (m_SubType);
							oStream.WriteUInt8 (m_ItemCount);
							for (int i = 0; i < m_ItemCount; i++) {
								oStream.WriteUInt32 (m_ItemID [i]);
								oStream.WriteUInt8 (m_ItemNum [i]);
							}
						}
						break;
					case 2:
						{
							oStream.WriteUInt32 (m_Index);
						}
						break;
					}
				}
			}
			break;
		case ENUM_CHAT_TYPE.CHAT_TYPE_SHARED:
			{
				if (m_ShareType > 0) {
					oStream.WriteUInt8 (m_SubType);
					oStream.WriteUInt32 (m_Index);
				}
			}
			break;
		default:

			break;
		}
		return true;
	}

	/// <summary>
	/// Dispatches to CGChatHandler and returns its result narrowed to ushort.
	/// </summary>
	public override uint Execute ()
	{

		return (ushort)CGChatHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_CHAT;
	}

	/// <summary>
	/// Example, taking UINT8 as 1 byte and UINT32 as 4: normal chat with SHARED_TYPE_SUMMON, 5 text
	/// bytes and 2 items gives 3 + 5 + 1 (broadcast) + 1 + 1 + 2 × 5 = 21.
	/// </summary>
	public override uint GetPacketSize ()
	{
		if (m_ContexSize >= 256) {
			m_ContexSize = 255;
		}
		int nSize = SIZE_UINT8 + SIZE_UINT8 + SIZE_UINT8 + m_ContexSize * SIZE_UINT8;
		switch ((ENUM_CHAT_TYPE)m_ChatType) {
		case ENUM_CHAT_TYPE.CHAT_TYPE_NORMAL:
			{
				nSize += SIZE_UINT8;
				switch ((CHAT_SHARED_TYPE)m_ShareType) {
				case CHAT_SHARED_TYPE.SHARED_TYPE_SUMMON:
					{
						nSize += SIZE_UINT8;
						nSize += SIZE_UINT8;
						nSize += (SIZE_UINT32 + SIZE_UINT8) * m_ItemCount;
					}
					break;
				case CHAT_SHARED_TYPE.SHARED_TYPE_WORLDLOG:
					{
						nSize += SIZE_UINT32;
					}
					break;
				default:
					break;
				}
			}
			break;
		case ENUM_CHAT_TYPE.CHAT_TYPE_BARRAG:
		case ENUM_CHAT_TYPE.CHAT_TYPE_SYSTEM:
			{
			}
			break;
		case ENUM_CHAT_TYPE.CHAT_TYPE_TELL:
			{
				if (m_TargetSize > 40) {
					m_TargetSize = 40;
				}
				// Tell chat adds the length byte plus the name, so 12 name bytes add 13.
				nSize += SIZE_UINT8 + m_TargetSize * SIZE_UINT8;
			}
			break;
		case ENUM_CHAT_TYPE.CHAT_TYPE_GUILD:
			{
				nSize += SIZE_UINT16;
				switch ((CHAT_SHARED_TYPE)m_ShareType) {
				case CHAT_SHARED_TYPE.SHARED_TYPE_SUMMON:
					{
						nSize += SIZE_UINT8;
						nSize += SIZE_UINT8;
						nSize += (SIZE_UINT32 + SIZE_UINT8) * m_ItemCount;
					}
					break;
				case CHAT_SHARED_TYPE.SHARED_TYPE_WORLDLOG:
					{
						nSize += SIZE_UINT32;
					}
					break;
				default:
					break;
				}
			}
			break;
		case ENUM_CHAT_TYPE.CHAT_TYPE_SHARED:
			{
				// Shared chat with a nonzero share type adds 1 + 4 = 5 bytes for the sub-type and
				// the index.
				if (m_ShareType > 0) {
					nSize += SIZE_UINT8;
					nSize += SIZE_UINT32;
				}
			}
			break;
		default:
			break;
		}
		return (uint)nSize;
	}

	public void SetChatType (byte bType)
	{
		m_ChatType = bType;
	}

	public byte GetChatType ()
	{
		return m_ChatType;
	}

	/// <summary>
	/// Sets only the length. The buffer is left unchanged, so the text must be written through
	/// GetContex.
	/// </summary>
	public void SetContexSize (byte bSize)
	{
		m_ContexSize = bSize;
	}

	public byte GetContexSize ()
	{
		return m_ContexSize;
	}

	/// <summary>
	/// Copies at most 255 bytes and overwrites the last copied byte with 0, so the stored size
	/// counts that terminator: a 5-byte array keeps bytes 0 to 3, sets byte 4 to 0 and stores size
	/// 5.
	/// </summary>
	public void SetContex (byte[] pContex)
	{
		int len = pContex.Length;
		if (len > 255) {
			len = 255;
		}
		Buffer.BlockCopy (pContex, 0, m_Contex, 0, len);
		// pContex must hold at least one byte, since the terminator goes at index len - 1.
		m_Contex [len - 1] = 0;
		// The stored size is at most 255, so it fits the length byte.
		m_ContexSize = (byte)len;
	}

	/// <summary>
	/// Returns the internal buffer itself, so writes through it change what Write sends.
	/// </summary>
	public byte[] GetContex ()
	{
		return m_Contex;
	}

	public void SetTargetSize (byte bSize)
	{
		m_TargetSize = bSize;
	}

	public byte GetTargetSize ()
	{
		return m_TargetSize;
	}

	/// <summary>
	/// Uses the same scheme as SetContex with a 40-byte cap. A 41-byte array keeps 39 bytes, zeroes
	/// byte 39 and stores size 40. The array must not be empty.
	/// </summary>
	public void SetTargetName (byte[] pTargetName)
	{
		int len = pTargetName.Length;
		if (len > 40) {
			len = 40;
		}
		Buffer.BlockCopy (pTargetName, 0, m_TargetName, 0, len);
		m_TargetName [len - 1] = 0;
		m_TargetSize = (byte)len;
	}

	public byte[] GetTargetName ()
	{
		return m_TargetName;
	}

	public void SetGuildID (short tid)
	{
		m_GuildID = tid;
	}

	public short GetGuildID ()
	{
		return m_GuildID;
	}

	public void SetBroadcast (byte broadcast)
	{
		m_Broadcast = broadcast;
	}

	public byte GetBroadcast ()
	{
		return m_Broadcast;
	}

	public void SetShareType (byte type)
	{
		m_ShareType = type;
	}

	public void SetSubType (byte type)
	{
		m_SubType = type;
	}

	public void SetIndex (uint index)
	{
		m_Index = index;
	}

	public void SetGuid (long guid)
	{
		m_Guid = guid;
	}

	/// <summary>
	/// Stores the item at slot m_ItemCount and then advances it. The arrays hold 10 entries, so at
	/// most 10 items fit in one packet.
	/// </summary>
	public void AddItem (uint id, byte num)
	{
		m_ItemID [m_ItemCount] = id;
		m_ItemNum [m_ItemCount] = num;
		m_ItemCount++;
	}
};
