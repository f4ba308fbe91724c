/// <summary>
/// CGManipulateHero operation codes of the hero screens that the wire's HERO_MANIPULATE_TYPE (1-6)
/// does not name: raising a skill's level.
/// </summary>
public enum ManipulateProtoType
{
    E_MP_HeroSkillIntens = 7,
}
