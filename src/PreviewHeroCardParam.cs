/// <summary>
/// Popup parameter holding a single integer hero id, set by its constructor.
/// </summary>
public class PreviewHeroCardParam : PopupParam
{
	public int heroId;

	public PreviewHeroCardParam(int id)
	{
		this.heroId = id;
	}
}
