/// <summary>
/// The newly summoned hero (its category) and the step to run once its popup is done.
/// </summary>
public class SummonHeroParam : PopupParam
{
    public int heroCategory;
    public SummonHeroDetailDelegate shdDlg;

    public SummonHeroParam(int category, SummonHeroDetailDelegate dlg)
    {
        heroCategory = category;
        shdDlg = dlg;
    }
}
