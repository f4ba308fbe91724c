/// <summary>
/// Popup parameter holding a single HeroProfile, set by its constructor.
/// </summary>
public class HeroPropertyParam : PopupParam
{
	public HeroProfile heroProfile;

	public HeroPropertyParam(HeroProfile profile)
	{
		this.heroProfile = profile;
	}
}
