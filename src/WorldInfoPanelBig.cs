/// <summary>
/// The big tile info panel, used for castles (panel types before eWIPT_Castles).
/// </summary>
public class WorldInfoPanelBig : WorldInfoPanel
{
}
