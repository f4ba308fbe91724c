/// <summary>
/// An arena line-up: nine slots; bit i of memberType says slot i holds a hero (lineUpData[i] is the
/// hero's id), otherwise lineUpData[i] is a soldier type (0 = empty).
/// </summary>
public class ARENA_LINEUP
{
    public const int SlotCount = 9;

    public uint memberType;
    public uint[] lineUpData = new uint[SlotCount];
}
