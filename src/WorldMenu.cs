/*
 * Runs the world-map screen's UI: it opens and tweens tile info panels, sends occupy, plunder and
 * defence-setting packets and handles their replies, and keeps the blur effect and the
 * castle-direction arrow current every frame. Panel display is a small state machine in
 * panelState. showTileInfo queues a tile in nextTile, and onTweenFinished moves the state on one
 * step each time it runs, opening the queued tile once the old panel is hidden. The tile
 * coordinates saved when a panel opens (tileX, tileY) are the ones that later occupy, plunder and
 * defence packets target. WorldMsgDetialParam carries one world message's id and name to a popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class WorldMenu : MonoBehaviour
{
    public UnityEngine.Camera mainUICamera;
    public WorldInfoPanelBig bigInfoPanel;
    public WorldInfoPanelSmall smallInfoPanel;
    public TileFunctions tileFunctions;

    /// <summary>
    /// Resting positions captured in Awake; Update moves the chat preview by however far the
    /// current info panel has moved from its own resting position.
    /// </summary>
    private Vector3 chatPrevewOriPos;
    private Vector3 infoPanelOriPos;

    private WorldHUD hud;
    private WorldMapHex worldMap;
    /// <summary>
    /// Cycles Hide, Showing, Shown, Hiding, then back to Hide; only onTweenFinished and
    /// hideInfoPanels change it after Start.
    /// </summary>
    private InfoPanelTweenState panelState;
    private TweenPosition currTween;

    /// <summary>
    /// Tile waiting for its panel to open; null means nothing is queued. The two fields after it
    /// are the domain type and nearness saved with it.
    /// </summary>
    WorldTileHex nextTile;
    bool nextIsNear;
    DomainTypes nextDomainType;

    /// <summary>
    /// Coordinates of the tile whose panel was opened last; occupyTile, plunderTile,
    /// plunderCallback and onCharPopBackClose all build their tile index from these, not from the
    /// map's selection.
    /// </summary>
    private int tileX;
    private int tileY;
    private WorldInfoPanelTypes currInfoType;
    private WorldInfoPanel currInfoPanel;

    /// <summary>
    /// Cleared by showTileInfo and set by tileInfoReturned; its negation is passed to the panel's
    /// reset so the panel knows whether server data for the tile is still pending.
    /// </summary>
    bool isTileInfoReturned = false;

    public GameObject[] moveUpContainers;
    public GameObject[] moveDownContainers;
    public ChatMessagePreview chatPreview;

	// Guide
	public LevelGuide castleGuide;
	public UILabel labelDistance;
	public GameObject objGuideMovie;
	public GameObject uiPanelObj;
	/// <summary>
	/// Vector3.zero doubles as "castle position unknown", so pointToCastle keeps calling
	/// updateCastlePosition each frame until a non-zero position is stored.
	/// </summary>
	private Vector3 castleWorldPos = Vector3.zero;

    void Awake()
    {
        // The HUD is a child named UIWorldHUD and the map is found by tag; the GE_TILE_INFO
        // handler registered here is removed again in OnDestroy.
        hud = transform.FindChild("UIWorldHUD").gameObject.GetComponent<WorldHUD>();
        worldMap = GameObject.FindGameObjectWithTag("TileContainer").GetComponent<WorldMapHex>();
        Singleton<GMEventSystem>.Instance.RegisterEventHandle(GAME_EVENT_ID.GE_TILE_INFO, tileInfoReturned);
        // Read here, before any tween has moved the panels, so the offsets in Update are measured
        // from the resting layout.
        chatPrevewOriPos = chatPreview.transform.localPosition;
        infoPanelOriPos = bigInfoPanel.transform.localPosition;
    }

    void Start()
    {
        // The screen always starts with no panel shown, so the first showTileInfo opens its panel
        // immediately.
        panelState = InfoPanelTweenState.eIPTS_Hide;
		Singleton<PopupManager>.Instance.ClearAllPopups();

		UIPanel panel = this.gameObject.GetComponent<UIPanel>();
		Vector2 vSize = panel.GetViewSize();
		float width = Screen.height / (float)Screen.width;
		float gap = vSize.x * width - vSize.y;
		gap = gap/2;


        // A pending castle jump wins over a coordinate jump. The flag is cleared before
        // TriggerGuide runs, so TriggerGuide's own check of SelectCastale sees false after a
        // castle jump.
        if (ssGame.Instance.SelectCastale)
        {
            hud.OnBack2CastleClicked();
            ssGame.Instance.SelectCastale = false;
        }
        else if (ssGame.Instance.WorldJumpCoodX >= 0 && ssGame.Instance.WorldJumpCoodY >= 0)
        {            
            int X = ssGame.Instance.WorldJumpCoodX;
            int Y = ssGame.Instance.WorldJumpCoodY;

            // The jump coordinate is clamped into map range before the tiles around it are asked
            // and focused. It is then reset to -1 so the jump happens only once, because the
            // branch runs only when both values are zero or more.
            WorldMapHex.Instance.clampTileCoordinate(ref X, ref Y);
            SearchTile(X, Y);

            ssGame.Instance.WorldJumpCoodX = -1;
            ssGame.Instance.WorldJumpCoodY = -1;
        }

        TriggerGuide();
    }

    /// <summary>
    /// Blur is on whenever any popup is on top except the chat-message and barrage popups; the
    /// component is only written when its state has to change.
    /// </summary>
    void Update()
    {
        //暂时世界界面打开聊天界面不模糊
        bool isBlur = false;
        PopupBase popup = Singleton<PopupManager>.Instance.getCurrentPopup();
        if (popup != null)
        {
            if (popup.getType() == PopupTypes.ePT_ChatMessages || popup.getType() == PopupTypes.ePT_SendBarrage)
            {
                isBlur = false;
            }
            else
            {
                isBlur = true;
            }
        }
        if (isBlur)
        {
            if (!UnityEngine.Camera.main.GetComponent<BlurEffect>().enabled)
            {
                UnityEngine.Camera.main.GetComponent<BlurEffect>().enabled = true;
            }
        }
        else
        {
            if (UnityEngine.Camera.main.GetComponent<BlurEffect>().enabled)
            {
                UnityEngine.Camera.main.GetComponent<BlurEffect>().enabled = false;
            }
        }

        // Example: if the info panel has tweened from (0,-300) to (0,0), the preview is placed at
        // its resting position plus (0,300), so it stays above the panel.
        if (currInfoPanel != null)
            chatPreview.transform.localPosition = chatPrevewOriPos + (currInfoPanel.transform.localPosition - infoPanelOriPos);

        pointToCastle();
    }

    void OnDestroy()
    {
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_TILE_INFO);
        Singleton<GMEventSystem>.Instance.UnregisterEventHandle(GAME_EVENT_ID.GE_COLLECT_TILE_RES);
    }

    public WorldInfoPanel getCurrInfoPanel()
    {
        return currInfoPanel;
    }

    /// <summary>
    /// Does nothing while any popup is open. Otherwise it hides the info panel, opens the search
    /// popup prefilled with the tile under the camera, and routes both cancel and outside-touch to
    /// OnPopupClose.
    /// </summary>
    public void showSearchPop()
    {
        if (Singleton<PopupManager>.Instance.hasAnyPopup() == true)
            return;

        hideInfoPanels();
        int x, y;
        worldMap.getTileXYAtCurrentCameraAngle(out x, out y);

        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldSearch, null, false);
        WorldSearchPopup popup = Singleton<PopupManager>.Instance.getCurrentPopup() as WorldSearchPopup;
        popup.resetCoord(x, y);
        popup.addDelegate("onCancel", OnPopupClose);
        popup.addDelegate("onTouchOuSide", OnPopupClose);

        hud.setState(WorldHUDState.eWHS_PopupShowing);
    }


    /// <summary>
    /// Only the top popup is closed; the HUD is reactivated just when the stack is empty, in the
    /// normal or castle-moving state that matches the map's current state.
    /// </summary>
    public void OnPopupClose(PopupBase popup)
    {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
        if (Singleton<PopupManager>.Instance.hasAnyPopup() == false)
        {
            hud.gameObject.SetActive(true);
            hud.setState(worldMap.GetState() == WorldMapState.eWMS_Normal ? WorldHUDState.eWHS_Normal : WorldHUDState.eWHS_MoveCastel);

        }
    }

    //方法打开与收缩状态
    public void hideInfoPanels()
    {
        // Only a panel that is shown or still opening is reversed; in Hide or Hiding there is
        // nothing to do. The HUD's castle focus is dropped in every case.
        if (panelState == InfoPanelTweenState.eIPTS_Shown || panelState == InfoPanelTweenState.eIPTS_Showing)
        {
            panelState = InfoPanelTweenState.eIPTS_Hiding;
            if (currTween != null)
                currTween.PlayReverse();
        }
        if (hud)
            hud.focusOnCastle(false);
    }

    /// <summary>
    /// Ignored while any popup is open. The tile is queued first: a Shown panel starts hiding and
    /// onTweenFinished later opens the queued tile; a hidden panel opens it at once; during Showing
    /// or Hiding the tile just waits in nextTile until the running tween ends.
    /// </summary>
    public void showTileInfo(DomainTypes domainType, bool isNear, WorldTileHex tile)
    {
        if (Singleton<PopupManager>.Instance.hasAnyPopup() == true)
            return;

        nextTile = tile;
        nextDomainType = domainType;
        nextIsNear = isNear;
        isTileInfoReturned = false;

        hud.showSearch(false);
        if (domainType == DomainTypes.eDT_Self && tile.isCastle == true)
            hud.focusOnCastle(true);
        if (panelState == InfoPanelTweenState.eIPTS_Shown)
        {
            hideInfoPanels();
        }
        else if (panelState == InfoPanelTweenState.eIPTS_Hide)
        {
            onTweenFinished();
        }
    }

    /// <summary>
    /// Occupy uses occupyTile and the plunder, collect, guild-boss and assistance types share
    /// plunderTile; any other type opens the popup with a null confirm handler.
    /// </summary>
    public void showCharPop(WorldDefendType type, int tileIndex, List<int> heroList, int limitNum, int atleastNum)
    {
        hideInfoPanels();
        PopupDelegate confirmHandle = null;
        if (type == WorldDefendType.eWDT_Occupy)
            confirmHandle = occupyTile;
        else if (type == WorldDefendType.eWDT_Plunder || type == WorldDefendType.eWDT_Collect || type == WorldDefendType.eWDT_GuildBoss || type == WorldDefendType.eWDT_Assistance)
            confirmHandle = plunderTile;

        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldChooseDefend,
            new WorldChooseDefendParam(type, tileIndex, heroList, limitNum, atleastNum, confirmHandle), true);
    }

    public void changeDefendHeroes(WorldDefendType type, int tileIndex, int limit)
    {
        // Setting 1 is sent for the given tile before the popup opens; onCharPopBackClose later
        // sends setting 0, but for the tile at tileX/tileY.
        CGAskSettingTile packet = new CGAskSettingTile();
        packet.setPlayerID(VariableSystem.User_GUID);
        packet.setTileIndex(tileIndex);
        packet.setSetting(1);
        NetManager.GetMe().SendCSPacket(packet);

        WorldChooseDefendParam param = new WorldChooseDefendParam(type, tileIndex, null, limit, 1, null);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldChooseDefend, param, false);
        Singleton<PopupManager>.Instance.getCurrentPopup().addDelegate("onCancel", onCharPopBackClose);
    }

    public void onCharPopBackClose(PopupBase popup)
    {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
        hud.gameObject.SetActive(true);

        int tileIndex = worldMap.getTileIndex(tileX, tileY);
        CGAskSettingTile packet = new CGAskSettingTile();
        packet.setPlayerID(VariableSystem.User_GUID);
        packet.setTileIndex(tileIndex);
        packet.setSetting(0);
        NetManager.GetMe().SendCSPacket(packet);
    }

    public void updateAvatarAfterOnFight(PopupBase popup)
    {
    }


    /// <summary>
    /// Builds the occupy request from the heroes chosen in the popup, stored by their position in
    /// the selection, and the tile at tileX/tileY. The overlay created at the end is released in
    /// occupyCallback.
    /// </summary>
    public void occupyTile(PopupBase popup)
    {
        CGAskOccupyTile packet = new CGAskOccupyTile();
        WorldChooseDefend charPop = popup as WorldChooseDefend;
        List<HeroItemNew> heroesPicked = charPop.getSelectedHeroes();
        for (int i = 0; i < heroesPicked.Count; i++)
        {
            packet.setHeroID((uint)i, (byte)heroesPicked[i].heroId);
        }

        int tileIndex = worldMap.getTileIndex(tileX, tileY);
        packet.setTileIndex(tileIndex);
        WorldTileHex tile = worldMap.getTile(tileX, tileY);
        // 非怪物玩家城堡
        if (tile.playerID > 0 && tile.missionID == 0)
        {
            // 如果tile有战斗的数据，则填它原来提供的数据，否则看貌似不用填
            for (int j = 0; j < tile.defenceHeroesData.Count; j++)
            {

            }
        }
        // 怪物城堡
        else if (tile.playerID == 0 && tile.missionID == 0)
        {
            // Tiles with neither player nor mission are wild: up to three defender briefs come
            // from the map's wild profiles, and null slots are left unset.
            for (int j = 0; j < 3; j++)
            {
                HeroProfile hero = worldMap.getWildTileHeroProfile(tileIndex, j);
                if (hero != null)
                    packet.setHeroBrief((uint)j, (byte)hero.m_GUID.GetLowSection(), (byte)hero.level, (byte)hero.star, (byte)hero.stepStar, (byte)hero.grade);
            }
        }
        // 新手引导特殊步骤
        uint guideStep = Singleton<PlayerProfile>.Instance.getGuideStep();
        // Any guide step from 29 to 33 inclusive is sent as 33.
        if (guideStep >= 29 && guideStep <= 33)
        {
            packet.setGuideStep(33);
        }

        NetManager.GetMe().SendCSPacket(packet, occupyCallback);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network);
    }

    /// <summary>
    /// Runs when the server answers occupyTile. Nothing beyond releasing the overlay happens unless
    /// the transport result is success; the reply's own result then picks the reaction.
    /// </summary>
    public void occupyCallback(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        if (result == CSMsgResult.ECluster_SUCCESS)
        {
            worldMap.hideTileFunction();
            GCRetOccupyTile retPackage = msg as GCRetOccupyTile;
            RETOCCUPYTILE_RESULT exped_result = retPackage.getResult();
            switch (exped_result)
            {
                case RETOCCUPYTILE_RESULT.RETOCCUPYTILE_CANT:
                    {
                    }
                    break;
                case RETOCCUPYTILE_RESULT.RETOCCUPYTILE_OCCUPYING:
                    GameProcedure.s_pProcWorld.tileInBattle();
                    break;
                case RETOCCUPYTILE_RESULT.RETOCCUPYTILE_MANIPULATING:
                    GameProcedure.s_pProcWorld.tileInManipulate();
                    break;
                case RETOCCUPYTILE_RESULT.RETOCCUPYTILE_SUCCESS:
                // Success and failure share this block: both close the popup and show a prompt,
                // but only success checks the domain-size guide and lights the selected tile.
                case RETOCCUPYTILE_RESULT.RETOCCUPYTILE_FAILED:
                    {
                        Singleton<PopupManager>.Instance.CloseCurrentPopup();
                        Singleton<PromptManager>.Instance.showPrompt(exped_result == RETOCCUPYTILE_RESULT.RETOCCUPYTILE_SUCCESS ? Localization.Get("UI_WORLD_BATTLE_SUCCESS") : Localization.Get("UI_WORLD_BATTLE_FAILED"));

                        if (exped_result == RETOCCUPYTILE_RESULT.RETOCCUPYTILE_SUCCESS)
                        {
                            TriggerOccupyThirdTileGuide();

                            // 让占领的地块亮起来
                            WorldTileHex selectedTile = worldMap.getSelectedTile();
                            HexTilePool tilePool = selectedTile.tileObj.GetComponent<HexTilePool>();
                            if (tilePool != null)
                            {
                                selectedTile.clearOutlineTwinkle();
                                tilePool.ShowOccupying();
                            }
                        }
                    }
                    // Still part of the success and failure case: tile infos are requested again
                    // for the selected index, and guide steps 29 to 33 trigger the GetTileRes
                    // phase.
                    GameProcedure.s_pProcWorld.getTileInfos(worldMap.getSelectedIndex(), 2);
                    uint guideStep = Singleton<PlayerProfile>.Instance.getGuideStep();
                    if (guideStep >= 29 && guideStep < 34)
                    {
                        ssGuideMgr.Instance.TriggerGuidePhase(GuidePhasesTypes.eGPT_GetTileRes);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Hero ids go into a fixed five-slot array: heroes past the fifth are dropped and unfilled
    /// slots stay 0. Three wild-army entries are added for every request, whatever the tile type.
    /// </summary>
    public void plunderTile(PopupBase popup)
    {
        WorldChooseDefend charPop = popup as WorldChooseDefend;
        List<HeroItemNew> heroesPicked = charPop.getSelectedHeroes();
        byte[] heroGuids = new byte[5];
        for (int i = 0; i < heroesPicked.Count; i++)
        {
            if (i < heroGuids.Length)
                heroGuids[i] = (byte)heroesPicked[i].heroId;
        }

        int tileIndex = worldMap.getTileIndex(tileX, tileY);
        CGWorldExpedAct packet = new CGWorldExpedAct();
        packet.setType(0);
        packet.setTileIndex(tileIndex);
        packet.setHeros(1, heroGuids);
        // 野外的话需要塞入野外部队信息
        for (int i = 0; i < 3; i++)
        {
            HERO_BRIEF_INFO info = new HERO_BRIEF_INFO();
            AvatarData data = worldMap.getWildTileHeroAvatar(tileIndex, i);
            info.m_HeroID = (byte)data.heroID;
            info.m_Level = (byte)data.heroLevel;
            info.m_Grade = (byte)data.heroGrade;
            info.m_Star = (byte)data.starNum; 
            packet.setActivityHero((uint)i, info);
        }
        NetManager.GetMe().SendCSPacket(packet, plunderCallback);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network);
    }

    /// <summary>
    /// Only RESULT_OK closes the popup, restores the HUD and adds the plunder line on the map and
    /// its timer item on the HUD; each other listed result just shows a prompt, and unlisted
    /// results do nothing.
    /// </summary>
    public void plunderCallback(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        if (result == CSMsgResult.ECluster_SUCCESS)
        {
            GCWorldExpedRet retPackage = msg as GCWorldExpedRet;
            if(retPackage != null)
            {
                GCWorldExpedRet.ExpedResult exped_result = (GCWorldExpedRet.ExpedResult)retPackage.GetResult();
                switch (exped_result)
                {
                    case GCWorldExpedRet.ExpedResult.RESULT_OK:
                        {
                            worldMap.hideTileFunction();
                            Singleton<PopupManager>.Instance.CloseCurrentPopup();
                            hud.gameObject.SetActive(true);
                            addPlunderItem(worldMap.addPlunderLine(worldMap.getTileIndex(tileX, tileY)));
                        }
                        break;
                    case GCWorldExpedRet.ExpedResult.RESULT_INVALID_TILE:
                        Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_EXPED_INVALID_TILE"));
                        break;
                    case GCWorldExpedRet.ExpedResult.RESULT_CANT_PLUNDER:
                        Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_EXPED_CANT_PLUNDER"));
                        break;
                    case GCWorldExpedRet.ExpedResult.RESULT_HERO_DUP:
                        Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_EXPED_HERO_DUP"));
                        break;
                    case GCWorldExpedRet.ExpedResult.RESULT_NO_HERO:
                        Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_EXPED_NO_HERO"));
                        break;
                    case GCWorldExpedRet.ExpedResult.RESULT_NO_TEAM:
                        Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_EXPED_NO_TEAM"));
                        break;
                    case GCWorldExpedRet.ExpedResult.RESULT_NUM_FULL:
						// When the team count already equals the extra-team value from
						// achievements entry 10, the maximum has been reached; otherwise the VIP
						// tip is shown.
						RESINFO.AchievementsData attackTeamInfo = Singleton<ProfileHelper>.Instance.getAchievementsData(10);
						if (worldMap.PlunderTeamNum == attackTeamInfo.iRewardExtraTeam)
						{
							Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_TEXT_WORLD_PUNDER_TEAM_MAX"));
						}
						else
						{
							Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_VipTip, new VipTipParam(VIP_RIGHT_TYPE.MAP_ARMY_COUNT));
						}
                        
                        break;
                    case GCWorldExpedRet.ExpedResult.RESULT_SELF_CASTLE_NOT_EXSIT:
                        Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_EXPED_CASTLE_NOT_EXIST"));
                        break;
					case GCWorldExpedRet.ExpedResult.RESULT_CANT_ASSISTANCE:
						Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_EXPED_CANT_ASSISTANCE"));
						break;
                }
            }
        }
    }

    /// <summary>
    /// The selection is set to the castle tile before the info requests, and the getTileInfo call
    /// reads it from selectedX/selectedY. While the map holds no castle of the player's yet, nothing
    /// is asked.
    /// </summary>
    public void OnBack2CastleClicked()
    {
        worldMap.dontLookPlayerPlunderLines();
        hideInfoPanels();
        WorldDomainHex domain = worldMap.getPlayerDomain();
        WorldTileHex tile = domain != null ? domain.getCastleTile() : null;
        if (tile == null)
            return;
        worldMap.selectedX = tile.x;
        worldMap.selectedY = tile.y;
        int tileIndex = worldMap.getTileIndex(tile.x, tile.y);
        // Tile infos around the castle are asked with 0, then the single castle tile, before the
        // camera is focused and the panel queued.
        GameProcedure.s_pProcWorld.getTileInfos(tileIndex, 0);
        GameProcedure.s_pProcWorld.getTileInfo(worldMap.selectedX, worldMap.selectedY);
        worldMap.focusTile(tile.x, tile.y, false);
        showTileInfo(DomainTypes.eDT_Self, false, tile);
        
    }

    /// <summary>
    /// Same sequence as OnBack2CastleClicked but for any tile, asking the surrounding infos with 2
    /// and true and opening the panel as an enemy tile; unknown coordinates are ignored.
    /// </summary>
    public void RevengeAtTile(int x,int y)
    {
        WorldTileHex tile = worldMap.getTile(x, y);
        if (tile != null)
        {
            hideInfoPanels();
            worldMap.selectedX = tile.x;
            worldMap.selectedY = tile.y;
            int tileIndex = worldMap.getTileIndex(x, y);
            GameProcedure.s_pProcWorld.getTileInfos(tileIndex, 2, true);

            GameProcedure.s_pProcWorld.getTileInfo(worldMap.selectedX, worldMap.selectedY);
            worldMap.focusTile(tile.x, tile.y, false);
            showTileInfo(DomainTypes.eDT_Enemies, false, tile);
        }
    }

    //取消迁城的时候，把地图上包括塞入，移动时间等变回来
    //  取消移动城堡，回到地图的状态，需要恢复领域的参数
    public void CancelMoceCastle()
    {
        // The player's domain is restored before the map leaves the castle-moving state.
        WorldDomainHex playerDomain = worldMap.getPlayerDomain();
        worldMap.restoreDomain(playerDomain);
        worldMap.SetState(WorldMapState.eWMS_Normal);
    }

    // 搜索完地图后，服务器返回了所有周围的地图格后，自动选中相应的格子
    //  在搜索和切换地图搜索时，知道自己选择的格子时，非自己城堡的右下方，因此填此参数
    public void SearchTile(int x, int y)
    {
        // Only requests the surrounding tile infos with 10 and true and moves the selection and
        // camera; no info panel is opened here.
        int tileIndex = worldMap.getTileIndex(x, y);
        GameProcedure.s_pProcWorld.getTileInfos(tileIndex, 10, true);
        worldMap.selectedX = x;
        worldMap.selectedY = y;
        worldMap.focusTile(x, y, false);
    }

    public void showNormalHUD()
    {
        hud.setState(WorldHUDState.eWHS_Normal);
    }

    public void showMoveTileHUD()
    {
        hud.setState(WorldHUDState.eWHS_MoveCastel);
    }

    // 取得当前Tile的信息面板类型
    public WorldInfoPanelTypes getPanelTypeWithTile(WorldTileHex tile)
    {
        // Towers are checked first, so a tower gets the tower panel whoever owns it.
        if (tile.isTower())
            return WorldInfoPanelTypes.eWIPT_Tower;

        // A tile whose owner has no domain, or whose domain type is unmatched, falls back to the
        // wild panel; for example an allied castle gives eWIPT_AllyCastle and an enemy non-castle
        // tile gives eWIPT_EnemyDomain.
        WorldInfoPanelTypes infoType = WorldInfoPanelTypes.eWIPT_WildDomain;
        WorldDomainHex domain = worldMap.getDomain(tile.playerID);
        if (domain != null)
        {
            switch (domain.type)
            {
                case DomainTypes.eDT_Self:
                    infoType = tile.isCastle ? WorldInfoPanelTypes.eWIPT_MineCastle : WorldInfoPanelTypes.eWIPT_MineDomain;
                    break;
                case DomainTypes.eDT_Allies:
                    infoType = tile.isCastle ? WorldInfoPanelTypes.eWIPT_AllyCastle : WorldInfoPanelTypes.eWIPT_AllyDomain;
                    break;
                case DomainTypes.eDT_Enemies:
                    infoType = tile.isCastle ? WorldInfoPanelTypes.eWIPT_EnemyCastle : WorldInfoPanelTypes.eWIPT_EnemyDomain;
                    break;
                default:
                    infoType = WorldInfoPanelTypes.eWIPT_WildDomain;
                    break;
            }
        }
        return infoType;
    }

    /// <summary>
    /// One call can do two steps: when hiding ends the state becomes Hide, and the second check
    /// then opens a queued tile in the same call. With no queued tile the search button is shown
    /// again instead.
    /// </summary>
    public void onTweenFinished()
    {
        if (panelState == InfoPanelTweenState.eIPTS_Hiding)
        {
            currTween = null;
            panelState = InfoPanelTweenState.eIPTS_Hide;
            if (nextTile == null)
                hud.showSearch(true);
        }

        if (panelState == InfoPanelTweenState.eIPTS_Hide && nextTile != null)
        {
            currInfoType = getPanelTypeWithTile(nextTile);
            // Castle panel types (ordered before eWIPT_Castles) use the big panel and the rest use the
            // small one, so the order of WorldInfoPanelTypes decides the panel size.
            if (currInfoType < WorldInfoPanelTypes.eWIPT_Castles)
            {
                currTween = bigInfoPanel.gameObject.GetComponent<TweenPosition>();
                currTween.PlayForward();
                currInfoPanel = bigInfoPanel;
            }
            else
            {
                currTween = smallInfoPanel.gameObject.GetComponent<TweenPosition>();
                currTween.PlayForward();
                currInfoPanel = smallInfoPanel;
            }
            // Saved here so later packets target the tile that is actually on screen, even after
            // nextTile is cleared.
            tileX = (int)nextTile.x;
            tileY = (int)nextTile.y;
            panelState = InfoPanelTweenState.eIPTS_Showing;

            // Since showTileInfo cleared isTileInfoReturned, the last argument is true unless the
            // server's reply arrived before the panel opened.
            currInfoPanel.reset(currInfoType, nextTile, null, nextIsNear, !isTileInfoReturned);
            nextTile = null;
        }
        else if (panelState == InfoPanelTweenState.eIPTS_Showing)
        {
            // If another tile was queued while the panel was still opening, the panel is reversed
            // at once instead of staying shown.
            panelState = InfoPanelTweenState.eIPTS_Shown;
            if (nextTile != null && currTween != null)
            {
                panelState = InfoPanelTweenState.eIPTS_Hiding;
                currTween.PlayReverse();
            }
        }
    }

    public bool searchCanBeShowing()
    {
        // Searching is allowed only when no panel is shown and none is waiting to open.
        return panelState == InfoPanelTweenState.eIPTS_Hide && nextTile == null;
    }

    // MsgCallback
    public void tileInfoReturned(EventParam param)
    {
        RetrunTileEventParam retParam = param as RetrunTileEventParam;
        if (currInfoPanel != null&&retParam!=null)
        {
            isTileInfoReturned = true;

            Logger.Log("#####reset tile[" + retParam.tileIndex + "] info panel");

            WorldTileHex tile = worldMap.getTile(retParam.tileIndex);
            WorldDomainHex playerDomain = worldMap.getPlayerDomain();
            bool isNear = playerDomain.isTileNearBy(tile);
            WorldInfoPanelTypes infoType = getPanelTypeWithTile(tile);

            currInfoPanel.reset(infoType, tile, null, isNear, !isTileInfoReturned);
        }
    }

    // MsgCallback
    public void collectedTileRes(GCRetCollectTileRes msg)
    {
        if (msg != null)
        {
            WorldTileHex tile = null;
            int tileIndex = msg.GetIndex();
            if(tileIndex == -1)
            {
                tile = worldMap.getPlayerDomain().getCastleTile();
            }
            else
            {
                tile = worldMap.getTile((int)tileIndex);
            }
            TileResCollectAnim.AddUIAnim(tile.tileObj.transform, (int)msg.GetGold(), (int)msg.GetPotion(), (int)msg.GetDiamond());

            worldMap.removeTileHint(tileIndex);
        }
    }

    public void showHUDCoord(int x, int y)
    {
        hud.setCoord(x, y);
    }

    public void addPlunderItem(PlunderLine line)
    {
        hud.addPlunderItem(line);
    }
    public void removePlunderItem(uint startTime)
    {
        hud.removePlunderItem(startTime);
    }
    public PlunderTimeItem getPlunderItemItem(PlunderLine line)
    {
        return hud.getPlunderTimeItem(line);
    }

	/// <summary>
	/// With no player domain the stored position stays zero, so pointToCastle tries again next
	/// frame.
	/// </summary>
	public void updateCastlePosition()
	{
        WorldDomainHex domain = worldMap.getPlayerDomain();
        if (domain == null)
        {
            return;
        }
        WorldTileHex castleTile = domain.getCastleTile();
        castleWorldPos = worldMap.getPositionWithCoord((int)castleTile.x, (int)castleTile.y);
	}

    /// <summary>
    /// The arrow is hidden while any popup is open. Otherwise, when the castle lies outside the
    /// guide's area, it points from the camera toward the castle and the label shows the distance;
    /// inside the area only the arrow is hidden.
    /// </summary>
    public void pointToCastle()
	{
		if(castleWorldPos == Vector3.zero)
		{
			updateCastlePosition();
		}

		if (Singleton<PopupManager>.Instance.hasAnyPopup() == true)
		{
			castleGuide.gameObject.SetActive(false);
            return;
        }

		castleGuide.gameObject.SetActive(true);

        if(!castleGuide.CheckInArea(castleWorldPos))
        {
            castleGuide.SetGuide(true);
            castleGuide.UpdateGuide(worldMap.getCameraWorldPos(), castleWorldPos);
            labelDistance.text = string.Format(Localization.Get("UI_DISTANCE_FROM_CASTLE"), worldMap.distanceFromPlayerCastle());
        }
        else
        {
            castleGuide.SetGuide(false);
            return;
        }
	}

    /// <summary>
    /// A null transform or eFT_None closes the widget and clears its anchor. Otherwise the anchor
    /// is set before activation and the buttons are configured last.
    /// </summary>
    public void showTileFunctions(Transform trans, TileFunctions.FuncTypes funcType, bool near, string bottomText, bool isFav, bool isLimit = false)
    {
        bool closeFunc = trans == null || funcType == TileFunctions.FuncTypes.eFT_None;
        if (closeFunc) // 关闭功能
        {
            tileFunctions.gameObject.SetActive(!closeFunc);
            tileFunctions.setRelativeTrans(null);
            return;
        }

        tileFunctions.setRelativeTrans(trans);
        tileFunctions.gameObject.SetActive(true);

        tileFunctions.showAs(funcType, bottomText, near, isFav, isLimit);
    }

    public void showCastleMovePopup()
    {
        hud.showMovePopup();
    }

	public void OnGuideMovieClick()
	{
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_MapGuideMovie, null, false);
	}

    public void OnBuyWorldVigor()
    {
        hud.OnBuyWorldVigor();
    }

    // 世界飘条 白金
    public void OnClanCraft()
    {
        Singleton<PlayerProfile>.Instance.WorldClanCraftOpenHint = false;
        CGClanCraft packet = new CGClanCraft();
        packet.SetOpType(CLAN_CRAFT_OP_TYPE.CCOT_TopThree);
        NetManager.GetMe().SendCSPacket(packet, clanCraftCallback);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network);
    }

    public void clanCraftCallback(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        if (result == CSMsgResult.ECluster_SUCCESS)
        {
            ClanCraftPopupParam param = new ClanCraftPopupParam(msg as GCClanCraft);
            Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_ClanCraft, param);
        }
    }

    /// <summary>
    /// No guide is triggered when the map opened to buy stamina or to jump to the castle. At most
    /// one branch runs per entry, checked in the order shown; each optional step is saved before it
    /// is triggered, so it fires only once.
    /// </summary>
    private void TriggerGuide()
    {
        if (ssGame.Instance.autoOpenMapBuyPhysical ||
            ssGame.Instance.SelectCastale)
        {
            return;
        }

        GuidePhasesTypes firstGuideStep = ssGuideMgr.Instance.FinishedPhase;
        if (firstGuideStep == GuidePhasesTypes.eGPT_EnterWorldMap)
        {
            IosHelper.Instance.ZYTalkingDataCustEvent(8);
            AnySdkHelper.Instance.OnCustomEvent(8);
            ssGuideMgr.Instance.TriggerGuidePhase(GuidePhasesTypes.eGPT_SeeMovie1);
        }
        else if(Singleton<ProfileHelper>.Instance.isGameFunctionUnlocked(GAME_FUNCTION_TYPE.FUNCTION_WORLD_AREA_CACHE, 0) &&
            Singleton<ProfileHelper>.Instance.IsUnforceGuideStepUnlocked(UnforceGuideTypes.eUGT_MapMoving) == false)
        {
            Singleton<ProfileHelper>.Instance.SaveUnforceGuideStep(UnforceGuideTypes.eUGT_MapMoving);
            ssGuideMgr.Instance.TriggerGuidePhaseBranch(GuidePhaseBranchTypes.eGPBT_SeeMovie_Moving);
        }
        else if(Singleton<ProfileHelper>.Instance.isGameFunctionUnlocked(GAME_FUNCTION_TYPE.FUNCTION_WORLD_AREA_CORE, 0) &&
            Singleton<ProfileHelper>.Instance.IsUnforceGuideStepUnlocked(UnforceGuideTypes.eUGT_FinalBattle) == false)
        {
            Singleton<ProfileHelper>.Instance.SaveUnforceGuideStep(UnforceGuideTypes.eUGT_FinalBattle);
            ssGuideMgr.Instance.TriggerGuidePhaseBranch(GuidePhaseBranchTypes.eGPBT_SeeMovie_FinalBattle);
        }
    }

    /// <summary>
    /// Triggers only when the player's domain holds exactly 4 tiles and this optional step has not
    /// been saved yet; saving it first keeps it from firing again.
    /// </summary>
    private void TriggerOccupyThirdTileGuide()
    {
        bool isCanTrigger = !Singleton<ProfileHelper>.Instance.IsUnforceGuideStepUnlocked(UnforceGuideTypes.eUGT_MoreTile);
        WorldDomainHex playerDomain = WorldMapHex.Instance.getPlayerDomain();
        bool isFull = playerDomain.getTileNum() == 4;

        if (isCanTrigger && isFull)
        {
            Singleton<ProfileHelper>.Instance.SaveUnforceGuideStep(UnforceGuideTypes.eUGT_MoreTile);
            ssGuideMgr.Instance.TriggerGuidePhaseBranch(GuidePhaseBranchTypes.eGPBT_OccupyThirdTile);

            OccupyGuideHinter.AddHint();
        }
    }
}

/// <summary>
/// With a null message, guid stays 0 and name stays null; otherwise the name is converted from the
/// message's UTF-8 bytes.
/// </summary>
public class WorldMsgDetialParam : PopupParam
{
    public WORLD_MSG_INFO msg;
    public long guid;
    public string name;

    public WorldMsgDetialParam(WORLD_MSG_INFO _msg)
    {
        msg = _msg;
        if (msg != null)
        {
            guid = msg.m_Guid;
            name = StringUtility.UTF8BytesToString(ref msg.m_Name);
        }
    }
}
