/// <summary>
/// Shows two guild-boss popups, each at most once for the life of this object. The activity
/// reminder (GuildBoss_Prompt_01) is for captains and elders when m_BossIndex is -1. The boss
/// reminder (GuildBoss_Prompt_02) shows when m_BossIndex is neither -1 nor -2. Update first checks
/// CanPop, which blocks once both flags are set, while a guide phase is running, or while
/// LaunchAutoPopupManager reports a popup. The activity reminder is then checked first, so one call
/// shows at most one popup. The flags are cleared only in the constructor, and SetRemindBossIgnore
/// marks the boss reminder as done without showing it.
/// </summary>
public class GuildBossReminderManager : Singleton<GuildBossReminderManager> 
{
    private bool hasActivityReminded;
    private bool hasBossReminded;

    public GuildBossReminderManager() 
    {
        ResetRemindState();
    }

    public void Update() 
    {
        if ( !CanPop() ) 
        {
            return;
        }
        
        // The boss reminder is only checked when the activity reminder cannot show.
        if ( CanRemindActivity() ) 
        {
            RemindActivityOpen();
        }
        else if ( CanRemindBoss() ) 
        {
            RemindBossOpen();
        }
    }

    private void ResetRemindState() 
    {
        hasActivityReminded = false;
        hasBossReminded = false;
    }

    private bool CanPop() 
    {
        bool hasReminded = hasActivityReminded && hasBossReminded;
        if ( hasReminded ) 
        {
            return false;
        }

        if ( null != ssGuideMgr.Instance.getCurrentPhase() )
        {
            return false;
        }

        bool isPoped = Singleton<LaunchAutoPopupManager>.Instance.IsPoped();
        if ( isPoped ) 
        {
            return false;
        }
        
        return true;
    }

    private bool CanRemindActivity() 
    {
        if ( hasActivityReminded ) 
        {
            return false;
        }

        bool isOpen = CDataPool.GetMe().Activity_IsOpened( ACT_SNAME.ACT_UNION_BOSS );
        if ( !isOpen ) 
        {
            return false;
        }

        GuildManager guildManager = Singleton<GuildManager>.Instance;
        // Below -1, for example -2, the activity reminder waits. Above -1 it is marked done
        // without a popup. So it can only show at exactly -1.
        if ( guildManager.GuildInfo.m_BossIndex < -1 ) 
        {
            return false;
        }

        if ( guildManager.GuildInfo.m_BossIndex > -1 ) 
        {
            hasActivityReminded = true;
            return  false;
        }
        
        // isSameGuild is true whenever the player is in a guild. notHaveAuthority is true for
        // captain or elder, so only those titles pass.
        bool isSameGuild = ( 0 != guildManager.m_GuildID );
        bool notHaveAuthority = isSameGuild && ( GUILD_POSITION_TITLE.GUILD_TITLE_CAPTAIN == guildManager.MyTitle 
                                                   || GUILD_POSITION_TITLE.GUILD_TITLE_ELDER == guildManager.MyTitle );
        if ( !notHaveAuthority ) 
        {
            return false;
        }

        return true;
    }
    
    private void RemindActivityOpen() 
    {
        MenuPopUp.Create( MenuPopUp.eStyle.Done, Localization.Get( "GuildBoss_Prompt_01" ) );
        // The flag is set right after the popup is created, so later Update calls do not show it
        // again.
        hasActivityReminded = true;
    }
    
    public void SetRemindBossIgnore() 
    {
        hasBossReminded = true;
    }

    private bool CanRemindBoss() 
    {
        if ( hasBossReminded ) 
        {
            return false;
        }

        bool isOpen = CDataPool.GetMe().Activity_IsOpened( ACT_SNAME.ACT_UNION_BOSS );
        if ( !isOpen ) 
        {
            return false;
        }

        GuildManager guildManager = Singleton<GuildManager>.Instance;
        // This passes for any m_BossIndex other than -2 and -1, for example 0 or higher. Unlike
        // the activity check, guild title is not checked.
        if ( -2 == guildManager.GuildInfo.m_BossIndex ) 
        {
            return false;
        }

        if ( -1 == guildManager.GuildInfo.m_BossIndex ) 
        {
            return false;
        }

        return true;
    }

    private void RemindBossOpen() 
    {
        MenuPopUp.Create( MenuPopUp.eStyle.Done, Localization.Get( "GuildBoss_Prompt_02" ) );        
        // Once both flags are set, CanPop stops every further check.
        hasBossReminded = true;
    }
}
