/*
 * Carries a guild count and a brief-info array into GuildBriefInfoPopup.init.
 */
using UnityEngine;

public class GuildBriefInfoParam : PopupParam {

    public uint infoNum;
    public GUILD_BRIEF_INFO[] infos;

    public GuildBriefInfoParam(uint num, GUILD_BRIEF_INFO[] info)
    {
        infoNum = num;
        infos = info;
    }
}
