/// <summary>
/// The world-boss popup: the boss's health and the time left, from the last world-boss answer.
/// </summary>
public class UIBossInfo : PopupBase
{
    /// <summary>The last world-boss answer (the request's callback keeps it).</summary>
    public static GCWorldBossInfo bossInfo;

    public UILabel hpLabel;
    public UILabel timeLabel;

    public UIBossInfo() : this(PopupTypes.ePT_BossInfo)
    {
    }

    protected UIBossInfo(PopupTypes type) : base(type)
    {
    }

    /// <summary>The boss answer this popup shows.</summary>
    protected virtual GCWorldBossInfo Info
    {
        get { return bossInfo; }
    }

    public override void init(PopupParam param)
    {
        base.init(param);
        Refresh();
    }

    public void Refresh()
    {
        GCWorldBossInfo info = Info;
        if (info == null)
            return;
        if (hpLabel != null)
            hpLabel.text = info.GetCurHp() + "/" + info.GetMaxHp();
        if (timeLabel != null)
            timeLabel.text = StringUtility.ConvertSecToTime((int)info.GetRemainTime());
    }
}
