/*
 * A popup parameter carrying a player GUID and optional cached brief info, both defaulting to
 * empty.
 */
using UnityEngine;

public class FriendUIParam : PopupParam
{
    public long playerGUID=0;
    public BRIEF_THRONE_MEMBER_INFO playerInfo=null;
    public FriendUIParam(long playerGUID, BRIEF_THRONE_MEMBER_INFO playerInfo)
    {
        this.playerGUID = playerGUID;
        this.playerInfo = playerInfo;
    }
}
