/// <summary>
/// The world-boss popup: the boss's health and the time left, from the last world-boss answer.
/// </summary>
public class UIBossInfo : PopupBase
{
    /// <summary>The last world-boss answer (the request's callback keeps it).</summary>
    public static GCWorldBossInfo bossInfo;

    public UILabel hpLabel;
    public UILabel timeLabel;

    public UIBossInfo() : base(PopupTypes.ePT_BossInfo)
    {
    }

    public override void init(PopupParam param)
    {
        base.init(param);
        Refresh();
    }

    public void Refresh()
    {
        if (bossInfo == null)
            return;
        if (hpLabel != null)
            hpLabel.text = bossInfo.GetCurHp() + "/" + bossInfo.GetMaxHp();
        if (timeLabel != null)
            timeLabel.text = StringUtility.ConvertSecToTime((int)bossInfo.GetRemainTime());
    }
}
