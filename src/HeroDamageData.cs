/// <summary>
/// One unit's line in the battle result's damage chart.
/// </summary>
public class HeroDamageData
{
    public AvatarData avatarData;
    public int damage;

    public HeroDamageData(AvatarData _avatarData, int _damage)
    {
        avatarData = _avatarData;
        damage = _damage;
    }
}
