/// <summary>
/// Which way a hit strikes its target (drives the hurt reaction).
/// </summary>
public enum AttackDir
{
    AD_Front,
    AD_Left,
    AD_Right,
    AD_Up,
}
