/// <summary>
/// The small tile info panel, used for domains, wild tiles and towers.
/// </summary>
public class WorldInfoPanelSmall : WorldInfoPanel
{
}
