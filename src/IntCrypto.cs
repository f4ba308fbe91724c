/// <summary>
/// An int the game keeps in its own holder (GuildManager's total tech stars).
/// </summary>
public class IntCrypto
{
    public int Value;

    public IntCrypto(int value)
    {
        Value = value;
    }
}
