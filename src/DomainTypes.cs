/// <summary>
/// Whose domain a world-map domain is, seen from the player.
/// </summary>
public enum DomainTypes
{
    eDT_Self,
    eDT_Allies,
    eDT_Enemies,
}
