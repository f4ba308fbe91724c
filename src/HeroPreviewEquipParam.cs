/// <summary>
/// Popup parameter holding a single HeroProfile, set by its constructor.
/// </summary>
public class HeroPreviewEquipParam : PopupParam
{
	public HeroProfile heroProfile;

	public HeroPreviewEquipParam(HeroProfile profile)
	{
		this.heroProfile = profile;
	}
}
