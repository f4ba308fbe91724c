/// <summary>
/// Opens the player card (UIPlayerSocialInfo): whose card it is, the name shown until the brief
/// info arrives, and the screen it was opened from (which decides the buttons).
/// </summary>
public class PlayerSocialInfoParam : PopupParam
{
    public long playerGUID;
    public string playerName;
    public SocialType socialType;

    public PlayerSocialInfoParam(long guid, string name, SocialType type)
    {
        playerGUID = guid;
        playerName = name;
        socialType = type;
    }
}
