/// <summary>
/// A plain record of one guild technology's id, level and two time values.
/// </summary>
public class GuildTechInfo
{
	public int		techId;
	public int		techLevel;
	public uint		techExp;//所剩时间
	public uint		techFinishTime;//完成时间
}
