/// <summary>
/// Stage of a battle (ssBattleMgr's clock; ssArenaMgr keeps its own copy).
/// </summary>
public enum BattleState
{
    eBS_None,
    eBS_Init,
    eBS_Wait,
    eBS_Showing,
    eBS_Normal,
    eBS_Ending,
    eBS_End,
}
