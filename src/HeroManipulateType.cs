/// <summary>
/// CGManipulateHero operation codes of the hero detail header, beside the wire's
/// HERO_MANIPULATE_TYPE (1-6) and ManipulateProtoType (7): grade up, equip everything at once.
/// </summary>
public enum HeroManipulateType
{
    HMT_GradeReform = 8,
    HMT_OneKeyEquip = 9,
}
