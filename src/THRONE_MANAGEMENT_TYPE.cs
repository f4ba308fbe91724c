/// <summary>What the king does with CGManipulateThrone: assign titles or hand out gifts.</summary>
public enum THRONE_MANAGEMENT_TYPE
{
    THRONE_MANAGEMENT_ASSIGN,
    THRONE_MANAGEMENT_GIFT,
}
