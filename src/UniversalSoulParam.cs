/// <summary>
/// Mode of the universal soul popup: compound fragments into souls, or exchange souls into the
/// pieces of heroProfilej's hero (the field name is the callers').
/// </summary>
public class UniversalSoulParam : PopupParam
{
    public bool isCompound;
    public HeroProfile heroProfilej;

    public UniversalSoulParam(bool isCompound, HeroProfile hero)
    {
        this.isCompound = isCompound;
        heroProfilej = hero;
    }
}
