/// <summary>Mission kinds of CGMissionSubmit.</summary>
public enum MISSION_TYPE
{
	MISSION_TYPE_NONE = 0,
}
