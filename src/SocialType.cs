/// <summary>
/// Where a player card was opened from; UIPlayerSocialInfo picks its buttons by it.
/// </summary>
public enum SocialType
{
    ST_Normal,
    ST_FRIEND,
    ST_BLAKLIST,
    ST_FriendUI_StrangerTab,
    ST_FriendUI_FrendTab,
    ST_GuildCheckUI,
    ST_ContestUI,
}
