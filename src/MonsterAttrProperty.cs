/// <summary>One combat attribute of a monster (MonsterProfileData.attrDict); a class, so a value read from the dictionary can be changed in place.</summary>
public class MonsterAttrProperty
{
    public float value;

    public MonsterAttrProperty(MonsterAttrType type, float value)
    {
        this.value = value;
    }
}
