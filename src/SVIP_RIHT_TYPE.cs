/// <summary>
/// Super-VIP rights, by the iSVIPModeID of the SuperVIPConfigData table (a table apart from the VIP
/// rights of VIP_RIGHT_TYPE).
/// </summary>
public enum SVIP_RIHT_TYPE
{
    /// <summary>Percent by which hero energy recovers faster.</summary>
    HERO_ENERGY_RECOVERSPEED = 1,
}
