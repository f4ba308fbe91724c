/// <summary>
/// The main states of a computer-run unit's brain (MobaAI).
/// </summary>
public class MobaAIMainState
{
    public enum StateTypes
    {
        eMAMS_Idle,
        eMAMS_BattleInZone,
        eMAMS_PushLane,
        eMAMS_GoHome,
    }
}
