/// <summary>
/// Fixed sizes of the player's profiles.
/// </summary>
public static class ProfileConst
{
    /// <summary>A hero's equipment slots, numbered 1 to this (the m_Equip1..6 of the hero record).</summary>
    public const int MAX_EQUIP_SLOT_NUM = 6;
}
