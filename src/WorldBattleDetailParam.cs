/// <summary>
/// Opens the battle detail popup (ePT_WorldBattleDetail) for one world battle log.
/// </summary>
public class WorldBattleDetailParam : PopupParam
{
    public WORLDLOG_INFO logInfo;

    public WorldBattleDetailParam(WORLDLOG_INFO log)
    {
        logInfo = log;
    }
}
