using UnityEngine;

/// <summary>
/// One round of a throne battle in WorldKingBattleDetailPopup: its number, both sides and who won.
/// </summary>
public class KingBattleRoundInfo : MonoBehaviour
{
    public UILabel labelRound;
    public UILabel labelMyName;
    public UILabel labelOpptName;
    public UISprite spriteResult;

    public void ShowAs(WORLDLOG_INFO info, int round)
    {
        labelRound.text = string.Format(Localization.Get("UI_KING_BATTLE_ROUND"), round + 1);
        labelMyName.text = StringUtility.UTF8BytesToString(ref info.m_MyName);
        labelOpptName.text = StringUtility.UTF8BytesToString(ref info.m_OpptName);
        spriteResult.spriteName = info.m_Result == 1 ? "icon_win" : "icon_lose";
    }
}
