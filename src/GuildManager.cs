/*
 * Keeps the client's copy of the player's guild state and answers guild questions from it.
 * resetWithMyGuildInfo copies a server packet into the fields, sets the guild boss end time on the
 * player profile, and decodes the boss hero mask into heroUsedDict. refreshMemberInfo and
 * removeMemberInfo keep memberList in step. The tech list is built from config by
 * InitGuildTechInfo or ResetGuildTechInfo before RefreshTechInfo fills in levels and a star total,
 * and GetGuildTechData reads bonuses back out of that list. The donation cooldown is stored as a
 * seconds value plus the moment it arrived, so CanDonate can work out the time left without a
 * timer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildManager : Singleton<GuildManager>
{
    public uint m_GuildID;
    public uint m_JoinTime;
    public byte m_SendMailCount;
    public byte m_WorshipTime; 		//膜拜的次数
    /// <summary>
    /// Worship cooldown from the server, counted down by Update by the frame time and held at zero.
    /// </summary>
    public float m_WorshipCD;
    public uint m_ApplyID;
    public uint m_DonateCD;
    public byte m_CanDonate;
    public uint m_GuildPoint;
    public int m_CaptainIndex;
    public byte m_Position;
    public byte m_DonateCDCount;
    public byte m_CanCreateMine;
    public byte m_GuildMemCount;
    
    public uint RewardWorshipGold;
    
    public uint applyMemberCount;
    public uint cheerMemberCount;
    /// <summary>
    /// Ceiling for the tech donation cooldown in seconds, 240 * 60 = 14400; CanDonate refuses once
    /// the remaining cooldown reaches it.
    /// </summary>
    public static int sDonateCDMax = 240 * 60;

    public GUILD_INFO GuildInfo;
    public bool memberStateChanged = false;
    public Int64 worshipPlayerGUID;

    public string declaration;
    public string announce;
    public DateTime techResearchDateCounter;
    public DateTime joinGuildCounter;
    public DateTime donateDateCounter;
    /// <summary>
    /// Cooldown in seconds as received by RefreshDonateCD, read together with donateDateCounter;
    /// canTechDonate false means donation is blocked until that cooldown runs out.
    /// </summary>
    public int guildDonateCD;
    public bool canTechDonate;
    public int donateCleanCDCount = 0;

    public List<GUILD_MEMBER_INFO> memberList = new List<GUILD_MEMBER_INFO>();
    public List<SC_GUILD_SHOP_INFO> shopItemList = new List<SC_GUILD_SHOP_INFO>();
    public List<GuildTechInfo> guildTechInfoList = new List<GuildTechInfo>();
    /// <summary>
    /// Backing store for totalTechStars, held in an IntCrypto wrapper and read and written only
    /// through the property.
    /// </summary>
    private IntCrypto _totalTechStars = new IntCrypto(0);
    /// <summary>
    /// Typed view of m_Position, the player's rank byte.
    /// </summary>
    public GUILD_POSITION_TITLE MyTitle
    {
        get { return (GUILD_POSITION_TITLE)m_Position; }
        set { m_Position = (byte)value; }
    }

    public int totalTechStars
    {
        get { return _totalTechStars.Value; }
        set { _totalTechStars.Value = value; }
    }

    public GuildManager()
    {
        GuildInfo = new GUILD_INFO();
    }

	public void Update (){
		if(m_WorshipCD > 0.0f){
			m_WorshipCD -= Time.deltaTime;
			// Clamp so a large frame step never leaves a negative cooldown.
			if(m_WorshipCD < 0.0f){
				m_WorshipCD = 0.0f;
			}
		}
	}

    public bool m_HasAnyHeroUsedInGuildMap = false;
    /// <summary>
    /// Maps a hero id to whether that hero was flagged in the guild boss mask; rebuilt on each
    /// resetWithMyGuildInfo.
    /// </summary>
    public Dictionary<int, bool> heroUsedDict = new Dictionary<int, bool>();

    public bool HasAnyHeroUsedInGuildBoss
    {
        get
        {
            return m_HasAnyHeroUsedInGuildMap;
        }
    }

	/// <summary>
	/// Overwrites the guild fields from a server packet; the boss hero data is cleared and rebuilt,
	/// so flags from an earlier packet never remain.
	/// </summary>
	public void resetWithMyGuildInfo( GCMyGuildInfo packet){
		m_GuildID = packet.GetGuildID();
		m_JoinTime = packet.GetJoinTime();
		m_SendMailCount = packet.GetMailCount();
		m_WorshipTime = packet.GetWorshipTime();
		m_WorshipCD = packet.GetWorshipCD();
		m_ApplyID = packet.GetApplyID();
		m_DonateCD = packet.GetDonateCD();
		m_CanDonate = packet.GetCanDonate();
		m_GuildPoint = packet.GetGuildPoint();
		
		GuildInfo.m_MineIndex = packet.GetMineIndex();
		GuildInfo.m_BossIndex = packet.GetBossIndex();
		
		m_CaptainIndex = packet.GetCaptainIndex();
		GuildInfo.m_MarkTile = packet.GetMarkIndex();

		m_Position = packet.GetPosition();
		m_DonateCDCount = packet.GetCDCount();
		m_CanCreateMine = packet.GetCanCreateMine();
		m_GuildMemCount = packet.GetGuildMemCount();

	    GuildBossInfo bossInfo = PlayerProfile.Instance.GetGuildBossInfo();
	    bossInfo.remainingTime = packet.GetBossRemainingTime();
	    // Turns the relative seconds into an absolute end moment, so later readers need not know
	    // when the packet arrived.
	    bossInfo.dtRemainingTime = DateTime.Now.AddSeconds(bossInfo.remainingTime);

	    m_HasAnyHeroUsedInGuildMap = false;
	    heroUsedDict.Clear();
	    // Each uint holds 32 flags: bit j of word i marks hero id i*32+j, so word 1 with bit 3 set
	    // flags hero 35; every bit gets an entry, whether set or not.
	    uint[] bossHeroMaskArray = packet.GetGuildBossHeroMask();
	    for (int i = 0; i < bossHeroMaskArray.Length; i++)
	    {
	        uint mask = bossHeroMaskArray[i];
	        for (int j = 0; j < 32; j++)
	        {
	            int id = i*32 + j;
	            heroUsedDict[id] = ((1L << (j)) & mask) != 0;
	            // The flag only counts when the player owns a hero with that id, so flags for
	            // heroes the player lacks leave it false.
	            if (m_HasAnyHeroUsedInGuildMap == false
	                && heroUsedDict[id] == true)
	            {
	                HeroProfile origProfile = PlayerProfile.Instance.getHeroById(id);
	                if (origProfile != null)
	                {
	                    m_HasAnyHeroUsedInGuildMap = true;
	                }
	            }
	        }
	    }
	}
	
	/// <summary>
	/// Replaces the whole member list; null entries and entries whose m_Guid is not positive are
	/// dropped.
	/// </summary>
	public void refreshMemberInfo(GUILD_MEMBER_INFO[] infos)
	{
	    memberList.Clear();
	    for (int i=0; i<infos.Length; i++)
        {
            GUILD_MEMBER_INFO info = infos[i];
            if (info != null && info.m_Guid > 0)
            {
	            memberList.Add(info);
            }
        }
	}

    /// <summary>
    /// Linear search that returns the first member with that guid, or null when none matches.
    /// </summary>
    public GUILD_MEMBER_INFO getMemberInfo(Int64 guid)
    {
	    foreach( GUILD_MEMBER_INFO item in memberList)
        {
            if (item.m_Guid == guid)
            {
                return item;
            }
        }
        return null;
    }

    public void removeMemberInfo(Int64 guid)
    {
		foreach( GUILD_MEMBER_INFO item in memberList)
        {
            if (item.m_Guid == guid)
            {
				// Breaking right after Remove is required, because continuing to enumerate a List
				// changed inside foreach throws; only the first match is removed.
				memberList.Remove(item);
                break;
            }
        }
    }
    
    /// <summary>
    /// Builds the tech list only while it is empty, so existing levels survive later calls.
    /// </summary>
    private void InitGuildTechInfo()
    {
        if (guildTechInfoList.Count > 0)
            return;

        ResetGuildTechInfo();
    }

    public void ResetGuildTechInfo()
    {
        guildTechInfoList.Clear();
        // Probes tech ids 1 to 32 in config and skips ids with no entry, so the list holds only
        // configured techs, each starting at level 0.
        for (int i = 0; i < 32; i++)
		{
            var data = ProfileHelper.Instance.GetClanSkillData(i + 1);
            if (data == null)
                continue;

            var tech = new GuildTechInfo();
            tech.techId = data.iID;
            tech.techLevel = 0;
            tech.techExp = 0;
            tech.techFinishTime = 0;

            guildTechInfoList.Add(tech);
        }

        techResearchDateCounter = System.DateTime.Now;
        totalTechStars = 0;
    }
    
    /// <summary>
    /// Expects infoArray indexed by tech id minus one. A null array leaves the list and the star
    /// total untouched; otherwise the total is rebuilt from zero.
    /// </summary>
    public void RefreshTechInfo(SC_GUILD_TECH_INFO[] infoArray)
    {
        InitGuildTechInfo();

        if (infoArray == null)
            return;

        totalTechStars = 0;

        foreach (GuildTechInfo guildTech in guildTechInfoList)
        {
            int index = guildTech.techId - 1;
            SC_GUILD_TECH_INFO info = null;
            if (index >= 0 && index < infoArray.Length)
            {
                info = infoArray[index];
            }

            if (info != null)
            {
                guildTech.techLevel = info.m_Level;
                guildTech.techExp = info.m_Point;
				guildTech.techFinishTime = info.m_FinishTime;
	            if (guildTech.techFinishTime > 0)
	            {
		            techResearchDateCounter = DateTime.Now;
	            }

                RESINFO.ClanSkillData skillData = ProfileHelper.Instance.GetClanSkillData(guildTech.techId);

                // Stars from full levels are the triangular number of the level: level 3 gives
                // 4*3/2 = 6.
                totalTechStars += (1 + info.m_Level) * info.m_Level / 2;

                // Partial stars: the next level's exp is split into currentLevel equal parts, and
                // each full part earned adds one star. At level 2 with nextSkillExp 300 a part is
                // 300/3 = 100, so techExp 250 adds 2.
                int currentLevel = info.m_Level + 1;
                int nextSkillExp = ProfileHelper.Instance.GetClanSKillExp(skillData, currentLevel);
                // A zero exp value adds nothing and skips the division.
                if (nextSkillExp != 0)
                {
                    totalTechStars += (int)(guildTech.techExp / (nextSkillExp / currentLevel));
                }
            }
        }
    }
    
    /// <summary>
    /// Stores the cooldown with the moment it arrived; GetDonateCD subtracts the time passed since
    /// then.
    /// </summary>
    public void RefreshDonateCD(uint cd, bool canDonate)
    {
        guildDonateCD = (int)cd;
        canTechDonate  = canDonate;
        donateDateCounter = System.DateTime.Now;
    }
    
    private int GetDonateCD()
    {
        // donateDateCounter lies in the past, so the subtraction is negative and grows with time:
        // 600 seconds stored 100 seconds ago gives 600 - 100 = 500. The result can drop below
        // zero.
        return guildDonateCD + (int)donateDateCounter.Subtract(DateTime.Now).TotalSeconds;
    }
    
    /// <summary>
    /// Writes the remaining cooldown, floored at zero, into donateCD. When donation is blocked, it
    /// unblocks only once that value reaches zero, and resets the stored state when it does;
    /// otherwise it allows donation while the cooldown stays under sDonateCDMax.
    /// </summary>
    public bool CanDonate(ref int donateCD)
    {
        donateCD = GetDonateCD();
        donateCD = donateCD >= 0 ? donateCD : 0;
        
        if (canTechDonate == false)
        {
            if (donateCD <= 0)
            {
                RefreshDonateCD(0, true);
                return true;
            }
            else
            {
                return false;
            }
        }

        if (donateCD >= sDonateCDMax)
        {
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// Both outputs are zeroed first and stay zero when there is no guild or no matching tech. Only
    /// one of them is set: a config value of 1500 gives fValue 15 for percent techs or iValue 15
    /// for number techs.
    /// </summary>
    public void GetGuildTechData(GUILD_TECH_TYPE techType, ref int iValue, ref float fValue)
    {
        iValue = 0;
        fValue = 0f;

        if (Singleton<GuildManager>.Instance.m_GuildID == 0)
            return;

        GuildTechInfo techInfo = null;
        // Scans the whole list, so if ids repeat the last match wins.
        foreach (GuildTechInfo item in guildTechInfoList)
        {
            if ((int)techType == item.techId)
                techInfo = item;
        }
        if (techInfo != null)
		{
			ProfileHelper profileHelper = ProfileHelper.Instance;
            RESINFO.ClanSkillData skillData = profileHelper.GetClanSkillData(techInfo.techId);
            if (skillData.iDataType == (int)GUILD_TECH_VALUE_TYPE.GUILD_TECH_VALUE_TYPE_PERCENT)
            {
                fValue = profileHelper.GetClanSKillValue(skillData, techInfo.techLevel) / 100f;
            }
            else if (skillData.iDataType == (int)GUILD_TECH_VALUE_TYPE.GUILD_TECH_VALUE_TYPE_NUMBER)
            {
                iValue = profileHelper.GetClanSKillValue(skillData, techInfo.techLevel) / 100;
            }
        }

    }

    /// <summary>
    /// Base member cap of 20 plus the member tech's integer bonus; with a bonus of 5 it returns 25.
    /// </summary>
    public int GetGuildMemberNumber()
    {
        int iValue = 0;
        float fValue = 0;
        Singleton<GuildManager>.Instance.GetGuildTechData(GUILD_TECH_TYPE.GUILD_TECH_MEMBER, ref iValue, ref fValue);
        return iValue + 20;
    }

    public float GetGuildTechDataFloat(GUILD_TECH_TYPE techType)
    {
        int iValue = 0;
        float fValue = 0;
        GetGuildTechData(techType, ref iValue, ref fValue);
        return fValue;
    }

    public int GetGuildTechDataInt(GUILD_TECH_TYPE techType)
    {
        int iValue = 0;
        float fValue = 0;
        GetGuildTechData(techType, ref iValue, ref fValue);
        return iValue;
    }

    /// <summary>
    /// Ids outside the decoded mask are logged and reported as used (true).
    /// </summary>
    public bool HasHeroUsedInGuildBoss(int heroId)
    {
        if (heroUsedDict.ContainsKey(heroId))
        {
            return heroUsedDict[heroId];
        }
        else
        {
            Logger.LogError("Wrong hero ID: " + heroId);
            return true;
        }
    }
	public bool HasNewMemberApply()
	{
		if (m_GuildID == 0) {
			return false;
		}
		// Only elders (the vice chairmen) and the captain are told about join requests.
		if (m_Position < (byte)GUILD_POSITION_TITLE.GUILD_TITLE_ELDER) {
			return false;
		}
		return applyMemberCount != 0;
	}
	
	/// <summary>
	/// The local cheerMemberCount holds the player's own used cheer count and hides the field. Once
	/// it reaches GameDefine.MAX_WORLD_CHEER_NUM the method returns false; otherwise the field,
	/// read through this, decides.
	/// </summary>
	public bool HasNewMemberCheer()
	{
		if (m_GuildID == 0) {
			return false;
		}
		uint cheerMemberCount = PlayerProfile.Instance.getUseCheerCount();
		if (cheerMemberCount >= GameDefine.MAX_WORLD_CHEER_NUM) {
			return false;
		}
		return this.cheerMemberCount != 0;
	}
}
