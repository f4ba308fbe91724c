/// <summary>The kinds of status effects (buffers) a skill puts on a target.</summary>
public enum EBufferType
{
    EBT_NONE,
    EBT_RECOVER,
    EBT_HERO_RECOVER,
    EBT_HEALING_RECOVER,
    EBT_POISON,
    EBT_GROUND_DAMAGE,
    EBT_PROPERTY,
    EBT_ENHANCE_ATTACK,
    EBT_ENHANCE_DEFENSE,
    EBT_INVINCIBLE,
    EBT_PHYSICAL_INVINCIBLE,
    EBT_MAGICAL_INVINCIBLE,
    EBT_LONGRANGE_IMMUNE,
    EBT_SILENCE,
    EBT_SLOWDOWN,
    EBT_SNAIL,
}
