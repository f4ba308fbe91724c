/// <summary>
/// A top-arena player in detail: rank, name, avatar, level, wins and his heroes' power.
/// </summary>
public class TOP_RANK_DETAIL_INFO
{
	public int rank;
	/// <summary>
	/// One byte longer than the ROLE_NAME_MAX_LEN bytes that are read and written, which leaves
	/// room for a terminating zero.
	/// </summary>
	public byte[] name = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
	public uint IconID;
	public int level;
	public int winCount;
	public uint[] heroPower = new uint[MAX_HERO_NUM];

	/// <summary>
	/// 4 bytes for rank, the name bytes, 4 each for icon, level and wins, then 4 per hero; with 5
	/// heroes that is 36 plus ROLE_NAME_MAX_LEN.
	/// </summary>
	public static uint GetSize ()
	{
		return (uint)(4 + UserDefine.ROLE_NAME_MAX_LEN + 4 + 4 + 4 + 4 * MAX_HERO_NUM);
	}

	/// <summary>
	/// The field order and widths must match Write and GetSize.
	/// </summary>
	public void Read (SocketInputStream iStream)
	{
		iStream.ReadInt32 (ref rank);
		iStream.Read (name, UserDefine.ROLE_NAME_MAX_LEN);
		iStream.ReadUInt32 (ref IconID);
		iStream.ReadInt32 (ref level);
		iStream.ReadInt32 (ref winCount);
		for (int i = 0; i < MAX_HERO_NUM; i++)
		{
			iStream.ReadUInt32 (ref heroPower[i]);
		}
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt32 (rank);
		oStream.Write (name, UserDefine.ROLE_NAME_MAX_LEN);
		oStream.WriteUInt32 (IconID);
		oStream.WriteInt32 (level);
		oStream.WriteInt32 (winCount);
		for (int i = 0; i < MAX_HERO_NUM; i++)
		{
			oStream.WriteUInt32 (heroPower[i]);
		}
	}

	public const int MAX_HERO_NUM = 5;

	public uint TotalPower ()
	{
		uint total = 0;
		foreach (uint p in heroPower)
		{
			// The sum is unchecked uint, so a total above uint.MaxValue wraps around.
			total += p;
		}
		return total;
	}
}
