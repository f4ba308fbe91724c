/// <summary>A hero's main attribute (CharBaseData.iType): strength 1, agility 2, intellect 3.</summary>
public enum HeroProfession
{
    HP_STRENGTH = 1,
    HP_AGILITY = 2,
    HP_INTELLENGENCE = 3,
}
