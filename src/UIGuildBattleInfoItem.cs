using System;
using UnityEngine;

/// <summary>
/// One guild battle report row in GuildBattleInfo: the battle's cheer value and time left, and a
/// cheer button that hands the row back to the popup.
/// </summary>
public class UIGuildBattleInfoItem : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelCheer;
    public UILabel labelRemain;

    public GUILD_BATTLE_INFO mGuildBattleInfo;

    private Action<UIGuildBattleInfoItem> onCheer;

    public void InitWithGuildBattleInfo(GUILD_BATTLE_INFO info, Action<UIGuildBattleInfoItem> onCheer)
    {
        mGuildBattleInfo = info;
        this.onCheer = onCheer;
        labelName.text = StringUtility.UTF8BytesToString(ref info.m_Name);
        RefreshItem(info.m_CheerValue, info.m_RemainTime);
    }

    public void RefreshItem(uint cheerValue, uint remainTime)
    {
        labelCheer.text = cheerValue.ToString();
        TimeSpan ts = TimeSpan.FromSeconds(remainTime);
        labelRemain.text = string.Format("{0:D2}:{1:D2}:{2:D2}", (int)ts.TotalHours, ts.Minutes, ts.Seconds);
    }

    public void OnCheerClick()
    {
        if (onCheer != null)
            onCheer(this);
    }
}
