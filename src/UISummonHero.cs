/// <summary>
/// The newly summoned hero's popup (ePT_SummonHero). Its screen is not in this code and stays blank;
/// the reveal that opened it waits for the step its param carries, run once the popup is closed.
/// </summary>
public class UISummonHero : PopupBase
{
    SummonHeroDetailDelegate shdDlg;

    public UISummonHero()
        : base(PopupTypes.ePT_SummonHero)
    {
    }

    public override void init(PopupParam param)
    {
        SummonHeroParam p = param as SummonHeroParam;
        if (p != null)
            shdDlg = p.shdDlg;
    }

    void OnDestroy()
    {
        if (shdDlg != null)
            shdDlg();
    }
}
