/*
 * Shows a king battle summary from a list of world log entries. The first entry supplies both
 * sides' names, avatars, levels, power and tiles, the second-to-last gives the win or lose flag,
 * and the last holds the full team rosters. initWithLog fills the labels and must run before
 * Start, which calls InitTeams to build team rows from the last entry. Lock and delete send a log
 * operation request keyed by an entry's pool index, and on success they update this popup and the
 * linked list item. Detail opens a round list popup with the same logs.
 */
using UnityEngine;
using System.Collections.Generic;


public class WorldKingBattleTeamPopup : PopupBase {

    public UISprite spriteFlag;

    public UILabel labelMyName;
    public UISprite spriteMyAvatar;
    public UILabel labelMyLevel;
    public UILabel labelMyTile;
    public UILabel labelMyPower;
    public UILabel labelMyPowerNum;

    public UILabel labelEnemyName;
    public UISprite spriteEnemyAvatar;
    public UILabel labelEnemyLevel;
    public UILabel labelEnemyTile;
    public UILabel labelEnemyPower;
    public UILabel labelEnemyPowerNum;

    public UILabel labelBattleTile;
    public UISprite spriteVS;
    public UILabel lableRound;

    public UIButton btnLock;
    public UIButton btnDetail;
    public UIButton btnShare;
    public UIButton btnDelete;

    public UIScrollView scrollViewSelf;
    public UIGrid gridSelf;
    public UIScrollView scrollViewEnemy;
    public UIGrid gridEnemy;
    public GameObject teamInfoPrefab;

    List<WORLDLOG_INFO> m_LogInfos;
    WORLDLOG_INFO m_detailInfo;
    WorldBattleLogItem m_LogItem;

    WorldKingBattleTeamPopup() : base(PopupTypes.ePT_WorldKingBattleTeamPopup)
    {

    }

    void Start()
    {
        InitTeams();
    }

    public void initWithLog(WorldBattleLogItem item, List<WORLDLOG_INFO> logs)
    {
        // At least two entries are needed because the result flag and the roster come from
        // different entries; shorter lists log an error and leave every field unset.
        if (logs.Count <= 1) {
            Debug.LogError("king battle log error!!!");
            return;
        }
        m_LogItem = item;
        m_LogInfos = logs;
        m_detailInfo = m_LogInfos[m_LogInfos.Count - 1];
        // The win icon is shown only when that entry's m_Result equals 1; any other value shows
        // lose.
        bool myResult = m_LogInfos[m_LogInfos.Count-2].m_Result == 1;
        spriteFlag.spriteName = myResult ? "icon_win" : "icon_lose";

        WORLDLOG_INFO info = m_LogInfos[0];

        string mynamestr = string.Empty;
        // A name is decoded only when its size is positive, so a zero size leaves mynamestr empty.
        if (info.m_MyNameSize > 0) {
            mynamestr = StringUtility.UTF8BytesToString(ref info.m_MyName);
            labelMyName.text = mynamestr;
        }

        string myguildname = string.Empty;
        if (info.m_MyGuildSize > 0)
        {
            myguildname = StringUtility.UTF8BytesToString(ref info.m_MyGuildName);
            // With a guild the label reads name(guild), otherwise the bare name.
            labelMyName.text = string.Format("{0}({1})", mynamestr, myguildname);
        }
        else
        {
            labelMyName.text = mynamestr;
        }
        // The icon is zero-padded to three digits, so icon 7 gives avatar_007.
        spriteMyAvatar.spriteName = string.Format("avatar_{0:D3}",info.m_MyTeam.m_Icon);
        labelMyLevel.text = info.m_MyTeam.m_Level.ToString();
        labelMyPowerNum.text = info.m_MyTeam.m_HeroesPower.ToString();

        // A tile index splits into column = index % 420 and row = index / 420, so index 841 gives
        // <1,2>, shown underlined.
        uint tx = info.m_MyTeam.m_CastleTile % 420;
        uint ty = info.m_MyTeam.m_CastleTile / 420;
        string tile = string.Format("[u]<{0},{1}>[/u]", tx, ty);
        labelMyTile.text = tile;

        tx = info.m_TileIndex % 420;
        ty = info.m_TileIndex / 420;
        tile = string.Format("[u]<{0},{1}>[/u]", tx, ty);
        labelBattleTile.text = tile;

        // Unlike the own name, the opponent name is decoded without a size check.
        string enemyNameStr = StringUtility.UTF8BytesToString(ref info.m_OpptName);

        if (info.m_GuildSize > 0)
        {
            string enemyguildname = StringUtility.UTF8BytesToString(ref info.m_GuildName);
            labelEnemyName.text = string.Format("{0}({1})", enemyNameStr, enemyguildname);
        }
        else {
            labelEnemyName.text = enemyNameStr.ToString();
        }

        spriteEnemyAvatar.spriteName = string.Format("avatar_{0:D3}", info.m_OpTeam.m_Icon);
        labelEnemyLevel.text = info.m_OpTeam.m_Level.ToString();
        labelEnemyPowerNum.text = info.m_OpTeam.m_HeroesPower.ToString();

        tx = info.m_OpTeam.m_CastleTile % 420;
        ty = info.m_OpTeam.m_CastleTile / 420;
        tile = string.Format("[u]<{0},{1}>[/u]", tx, ty);
        labelEnemyTile.text = tile;

        // The round count is the entry count minus the summary entry, so 4 entries show 3.
        lableRound.text = string.Format(Localization.Get("UI_KING_BATTLE_BATTLE_ROUND"), m_LogInfos.Count - 1);

        refreshLockState();
        btnShare.gameObject.SetActive(false);
    }

    void InitTeams()
    {
        // The row count is the larger of the two team counts, so the shorter side's missing rows
        // are passed as null.
        int maxTeam = Mathf.Max((int)m_detailInfo.m_MyTeamCount, (int)m_detailInfo.m_OpTeamCount);
        List<WORLDLOG_TEAM> mySelfTeams = new List<WORLDLOG_TEAM>();
        for (int i = 0; i < m_detailInfo.m_MyTeamCount; i++)
        {
            WORLDLOG_TEAM teamInfo = new WORLDLOG_TEAM();
            teamInfo.m_HeroesPower = m_detailInfo.m_MyHeroesPower[i];
            for (int k = 0; k < GameDefine.MAX_BATTLE_HERO_NUM; k++)
            {
                // Heroes are stored flat, MAX_BATTLE_HERO_NUM per team, so team i slot k is at i *
                // MAX_BATTLE_HERO_NUM + k. Slots with hero ID 0 are skipped and stay as new
                // WORLDLOG_TEAM set them.
                HERO_BRIEF_INFO heroInfo = m_detailInfo.m_MyHeroBrief[i * GameDefine.MAX_BATTLE_HERO_NUM + k];
                if (heroInfo.m_HeroID == 0) continue;
                teamInfo.m_HeroBrief[k] = heroInfo;
            }
            mySelfTeams.Add(teamInfo);
        }

        List<WORLDLOG_TEAM> enemyTeams = new List<WORLDLOG_TEAM>();
        for (int i = 0; i < m_detailInfo.m_OpTeamCount; i++)
        {
            WORLDLOG_TEAM teamInfo = new WORLDLOG_TEAM();
            teamInfo.m_HeroesPower = m_detailInfo.m_OpHeroesPower[i];
            for (int k = 0; k < GameDefine.MAX_BATTLE_HERO_NUM; k++)
            {
                HERO_BRIEF_INFO heroInfo = m_detailInfo.m_OpHeroBrief[i * GameDefine.MAX_BATTLE_HERO_NUM + k];
                if (heroInfo.m_HeroID == 0) continue;
                teamInfo.m_HeroBrief[k] = heroInfo;
            }
            enemyTeams.Add(teamInfo);
        }

        // Each row shows both sides' team i; with 3 own teams and 2 enemy teams, row 2 gets a null
        // enemy. All rows go under gridSelf.
        for (int i = 0; i < maxTeam; i++)
        {
            GameObject obj = NGUITools.AddChild(gridSelf.gameObject, teamInfoPrefab);
            obj.SetActive(true);
            var myInfo = i < mySelfTeams.Count ? mySelfTeams[i] : null;
            var oppInfo = i < enemyTeams.Count ? enemyTeams[i] : null;
            KingBattleTeamInfo info = obj.GetComponent<KingBattleTeamInfo>();
            info.ShowAs(i, myInfo, oppInfo);
        }
        gridSelf.Reposition();
        scrollViewSelf.ResetPosition();
    }


    public void refreshLockState() {
        // The lock state is read from the first entry: m_bLocked of 1 selects button_59, and any
        // other value selects button_58.
        btnLock.normalSprite = m_LogInfos[0].m_bLocked == 1 ? "button_59": "button_58";
    }
    public void onMyTileClick()
    {
        clickTile(m_LogInfos[0].m_MyTeam.m_CastleTile);
    }
    public void onTileCilck()
    {
        clickTile(m_LogInfos[0].m_TileIndex);
    }
    public void onEnemyTileClick()
    {
        clickTile(m_LogInfos[0].m_OpTeam.m_CastleTile);
    }

    void clickTile(uint tileIndex)
    {
        // This uses the same split as the tile labels, so the jump lands on the tile they show.
        int tx = (int)tileIndex % 420;
        int ty = (int)tileIndex / 420;
        OpenURLOnClick.JumpToWorldCoodinate(tx, ty);
    }

    public void onLock()
    {
        WORLD_LOG_MAIN_TYPE eMainType = WORLD_LOG_MAIN_TYPE.WL_MT_BATTLE;
        CGWorldlogOperate packet = new CGWorldlogOperate();
        // The flag value is sent as-is, and the main type is fixed to battle here, unlike in
        // onDelete.
        packet.SetFlag((byte)6);
        packet.SetMainType((byte)eMainType);
        // Locking targets the first entry's pool index, which is where refreshLockState reads the
        // flag.
        packet.AddPoolIndex(m_LogInfos[0].m_nPoolIndex);
        NetManager.GetMe().SendCSPacket(packet, lockCallback);
        MenuLoading.Create("");
    }
    public void lockCallback(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        if (result == CSMsgResult.Success)
        {
            GCRetWorldlogOperate packet = msg as GCRetWorldlogOperate;
            if (null != packet)
            {
                PMRRETURN pmr = (PMRRETURN)packet.GetReturn();
                switch (pmr)
                {
                    case PMRRETURN.PMR_SUCCESS:
                        // The local flag is flipped only after the server reports success, and the
                        // list item is updated too when one was supplied.
                        m_LogInfos[0].m_bLocked = m_LogInfos[0].m_bLocked == 1 ? (byte)0 : (byte)1;
                        refreshLockState();

                        // Unity's bool test on the component is false for null or a destroyed
                        // object.
                        if (m_LogItem)
                        {
                            m_LogItem.setLockState();
                        }

                        break;
                    case PMRRETURN.PMR_NOT_FOUND_MAIL:
                        Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_TEXT_WORLD_BATTLE_LOG_NOT_FOUND"));
                        break;
                }
            }
        }
    }

    public void onDetail()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldKingBattleDetail, null);
        WorldKingBattleDetailPopup popup = Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_WorldKingBattleDetail) as WorldKingBattleDetailPopup;
        // initWithLogs runs right after showPopup, before the new popup's Start builds its rows.
        popup.initWithLogs(m_LogInfos);
    }

    public void onShare()
    {
    }

    public void onDelete()
    {
        WORLD_LOG_MAIN_TYPE eMainType = WORLD_LOG_MAIN_TYPE.WL_MT_BATTLE;
        // The main type defaults to battle but switches to the open battle log popup's LogMainType
        // when that popup exists.
        PopupBase p = Singleton<PopupManager>.Instance.getPopupWithType(PopupTypes.ePT_WorldBattleLogs);
        WorldBattleLogPopup baselog = p as WorldBattleLogPopup;
        if (baselog != null)
        {
            eMainType = baselog.LogMainType;
        }
        CGWorldlogOperate packet = new CGWorldlogOperate();
        packet.SetFlag((byte)3);
        packet.SetMainType((byte)eMainType);
        // Deletion is addressed by the last entry's pool index, whereas locking uses the first.
        packet.AddPoolIndex(m_LogInfos[m_LogInfos.Count - 1].m_nPoolIndex);
        NetManager.GetMe().SendCSPacket(packet, deleteCallback);
        MenuLoading.Create("");
    }

    public void deleteCallback(CSMsgResult result, Packet msg)
    {
        // The overlay from onDelete is released before the result is checked; return codes other
        // than the two handled below are ignored.
        MenuLoading.ReleaseObject();
        if (result == CSMsgResult.Success)
        {
            GCRetWorldlogOperate packet = msg as GCRetWorldlogOperate;
            if (null != packet)
            {
                PMRRETURN pmr = (PMRRETURN)packet.GetReturn();
                switch (pmr)
                {
                    case PMRRETURN.PMR_SUCCESS:
                        if (m_LogItem != null)
                        {
                            m_LogItem.remove();
                        }
                        // After a successful delete the list item is removed and this popup
                        // closes.
                        Singleton<PopupManager>.Instance.CloseCurrentPopup();

                        break;
                    case PMRRETURN.PMR_NOT_FOUND_MAIL:
                        Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_TEXT_WORLD_BATTLE_LOG_NOT_FOUND"));
                        break;
                }
            }
        }
    }
}
