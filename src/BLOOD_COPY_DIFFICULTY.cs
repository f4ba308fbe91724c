/// <summary>A blood-battle copy difficulty, 1 to 4; the code only casts it to and from int and byte.</summary>
public enum BLOOD_COPY_DIFFICULTY : byte
{
}
