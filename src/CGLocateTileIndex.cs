/// <summary>
/// Sends a request type, a player guid and a length-prefixed text. The length byte decides how many
/// text bytes follow, and a length of zero sends none. Read and Write use the same order, and
/// Execute dispatches to CGLocateTileIndexHandler.
/// </summary>
public	class CGLocateTileIndex :Packet
    {
        byte m_Type;								//请求类型
        long m_PlayerGUID;							//来自谁
        byte m_TextLen;								//文本长度
        /// <summary>
        /// Buffer sized to GameDefine.MAX_WORLD_MSG_CONTEX. Only its first m_TextLen bytes travel.
        /// </summary>
        byte[] m_Text= new byte[GameDefine.MAX_WORLD_MSG_CONTEX];
        public CGLocateTileIndex()
		{
        }
        public override bool Read(SocketInputStream iStream)
        {
            iStream.ReadUInt8(ref m_Type); 
            iStream.ReadInt64(ref m_PlayerGUID); 
            iStream.ReadUInt8(ref m_TextLen);   
            // A zero length skips the text read and leaves the buffer as it was.
            if(m_TextLen > 0)
            {
                iStream.Read(m_Text,m_TextLen);
            }
            return true;
        }
		
        public override bool Write(SocketOutputStream oStream)
        {
            oStream.WriteUInt8(m_Type); 
            oStream.WriteInt64(m_PlayerGUID); 
            oStream.WriteUInt8(m_TextLen);
            if(m_TextLen > 0)
            {
                oStream.Write(m_Text,m_TextLen);
            }
            return true;
        }
		
        public override uint Execute()
        {
            return CGLocateTileIndexHandler.Execute(this);
        }
        
        public override ushort GetPacketID() { return (int)PacketType.CMD_CG_LOCATE_TILE_INDEX; }

        /// <summary>
        /// Example: 10 text bytes give 1 + 8 + 1 + 10 = 20.
        /// </summary>
        public override uint GetPacketSize(){ return (uint)(SIZE_UINT8 + SIZE_INT64 + SIZE_UINT8 + SIZE_UINT8*m_TextLen); }	

		public void SetPlayerGUID(long guid)
		{
			m_PlayerGUID = guid;
		}

		public void SetType(byte type)
		{
			m_Type = type;
		}
		/// <summary>
		/// Copies length bytes from text one by one. length must not exceed text.Length or the
		/// buffer size.
		/// </summary>
		public void SetText(byte[] text, byte length)
		{
			m_TextLen = length;
			for (int j = 0; j < m_TextLen; j++) {
				m_Text [j] = text [j];
			}
		
		}
    };
