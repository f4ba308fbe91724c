using UnityEngine;

/// <summary>
/// One pair of teams of a throne battle in WorldKingBattleTeamPopup: the player's side and the
/// enemy side (either may be missing), each with level and power.
/// </summary>
public class KingBattleTeamInfo : MonoBehaviour
{
    public UILabel labelIndex;
    public UILabel labelMyTeam;
    public UILabel labelEnemyTeam;

    public void ShowAs(int index, WORLDLOG_TEAM myTeam, WORLDLOG_TEAM enemyTeam)
    {
        labelIndex.text = (index + 1).ToString();
        labelMyTeam.text = TeamText(myTeam);
        labelEnemyTeam.text = TeamText(enemyTeam);
    }

    private static string TeamText(WORLDLOG_TEAM team)
    {
        if (team == null)
            return string.Empty;
        return string.Format(Localization.Get("UI_KING_BATTLE_TEAM"), team.m_Level, team.m_HeroesPower);
    }
}
