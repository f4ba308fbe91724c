/// <summary>What a shared chat message carries (CGChat writes the summon items or a world-log index).</summary>
public enum CHAT_SHARED_TYPE
{
	SHARED_TYPE_NONE = 0,
	SHARED_TYPE_SUMMON = 1,
	SHARED_TYPE_WORLDLOG = 2,
}
