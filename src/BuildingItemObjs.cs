/*
 * Represents one clickable main-menu building, tying its scene objects to a name label and to
 * UIMainMenu actions. Init stores the child objects, creates the label through
 * MainMenuBuildingName.AddBuildingName and then calls Refresh. Refresh derives the building type
 * from itemName, sets the localized name and lock state, registers reward notification types on
 * the label and refreshes it. OnClick uses the type cached by the last Refresh to pick a
 * UIMainMenu handler, but only when no cloned popup is showing. Init must run first, since Refresh
 * and OnClick rely on buildingNameUI and buildingType that it sets up.
 */
using UnityEngine;

public class BuildingItemObjs
{
	public string itemName;
	
	public bool locked = false;
	/// <summary>
	/// Recomputed from itemName on every Refresh; stays MAINMENU_BUILDING_NONE for unknown names,
	/// which then match no case in Refresh or OnClick.
	/// </summary>
	public MAINMENU_BUILDING_TYPE buildingType;
	public string buldingName;//建筑物名称
	
	[HideInInspector]
	public MainMenuBuildingLock buildingLock = null;
	public GameObject levelItem;
	public GameObject iconItem;
	public Transform nameItem;
	public Animation pressAnim;
	public MainMenuBuildingName buildingNameUI;//建筑名称UI
	
	public void Init(string name, Transform child, Transform icon, Camera mainCamera, UIRoot root)
	{
		itemName = name;
		// levelItem and iconItem both reference the child's GameObject, so pressAnim is read from
		// the child, while the icon Transform is kept as nameItem.
		levelItem = child.gameObject;
		iconItem = child.gameObject;
		nameItem = icon;
		pressAnim = iconItem.GetComponent<Animation>();
		// The label is created before Refresh because Refresh calls AddNotifyType and Refresh on
		// it.
		buildingNameUI = MainMenuBuildingName.AddBuildingName(this, mainCamera, root);
	
		// The press animation neither starts on load nor runs until something re-enables the
		// component.
		pressAnim.playAutomatically = false;
		pressAnim.enabled = false;
		
		buildingLock = child.GetComponent<MainMenuBuildingLock>();
		// Runs Refresh once so type, name and lock state are filled in as soon as Init returns.
		Refresh ();
	}
	
	public void Refresh()
	{
		buildingType = getTypeByName(itemName);
		// Reset before the switch so the town, activities and unrecognized buildings, which never
		// set it, end up unlocked.
		locked = false;
		switch(buildingType)
		{
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_TOWN:					//主城
		{
			buldingName = Localization.Get("Building_Name_Town");
			buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_CastleCanLevelUp);
				locked = false;
			}
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_BLOOD://血战道场
			{
				// Refresh passes false to CheckIfFunctionUnlock, while OnClick passes true for the
				// same function type.
				locked = !MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCITON_BLOOD, false);
				buldingName = Localization.Get("Building_Name_Blood");
			}
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_TOWER://无尽之塔
			{
				buldingName = Localization.Get("Building_Name_Moba");
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_TowerRankingReward);
				locked = !MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_HUNDREDTOWER, false);
			}
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_SUMMON://酒馆
			{
				buldingName = Localization.Get("Building_Name_Summon");
				locked = !MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_HERO_SUMMON, false);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_FreeNormalSummon);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_FreeAdvanceSummon);
			}
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_ARENA:			//竞技场
			{
				buldingName = Localization.Get("Building_Name_Arena");
				locked = !MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_ARENA, false);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ArenaRankingReward);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ContestSignup);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ContestCheerup);
			}
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_HEROTRIAL:		//英雄试炼
			{
				buldingName = Localization.Get("Building_Name_HeroTrial");
				locked = !MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_HEROTRIAL, false);
			}
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_RESETROOM:
			{
				buldingName = Localization.Get("Building_Name_WorldBoss");
				locked = !MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_WORLD_BOSS, false);
			}
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_ACTIVITIES:
			{
				buldingName = Localization.Get("Building_Name_Activities");
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_GainSpecialHeroActivity);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ChargeDailyActivity);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_DiamondSummonActivity);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_DiamondCostActivity);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_LimitActivity);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ActivityCheckIn);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ActivityCheckIn2);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ActivityCrazyWeekend);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ActivityCrazyWeekend2);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ActivityCrazyWeekend3);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ActivityCrazyWeekend4);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ChargeDailyActivity_2);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_DiamondCostActivity_2);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ActivityContinuePurchase);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ActivityContinuePurchase2);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ActivityChargeNormal);
				buildingNameUI.AddNotifyType(RewardNotifyType.eRNT_ActivityPowerRankPower);
			}
			break;
		default:
			break;
		}
		// Called after the switch so the label sees the final name and all registered notify
		// types.
		buildingNameUI.Refresh();
	}
	
	/// <summary>
	/// Returns false only when a popup is current and its GameObject name contains "(Clone)", the
	/// suffix Unity adds to instantiated objects; with no current popup it returns true.
	/// </summary>
	private bool CheckBuildingUICanPop()
	{
		var currentPopup = PopupManager.Instance.getCurrentPopup();
		if (currentPopup != null && currentPopup.gameObject.name.Contains("(Clone)"))
			return false;
		
		return true;
	}
	
	public void OnClick()
	{
		if (!CheckBuildingUICanPop())
			return;
		
		// Town and activities open without an unlock check, and activities always opens with
		// argument 0; every other known type calls its handler only when CheckIfFunctionUnlock
		// with true succeeds.
		switch(buildingType)
		{
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_TOWN:					//主城
			UIMainMenu.Instance.OnYaoSaiClick();
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_BLOOD:
			//血战道场
			if (MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCITON_BLOOD, true))
				UIMainMenu.Instance.OnXueZhanDaoDiClick();
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_TOWER://无尽之塔
			if (MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_HUNDREDTOWER, true))
				UIMainMenu.Instance.OnHundredTowerClick();
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_SUMMON://酒馆
			if (MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_HERO_SUMMON, true))
				UIMainMenu.Instance.OnSummon();
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_ARENA:			//竞技场
			if (MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_ARENA, true))
				UIMainMenu.Instance.OnArenaBuildingClick();
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_HEROTRIAL:		//英雄试炼
			if (MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_HEROTRIAL, true))
				UIMainMenu.Instance.OnHeroTrialClick();
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_RESETROOM:
			if (MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_WORLD_BOSS, true))
				UIMainMenu.Instance.OnWorldBossClick();
			break;
		case MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_ACTIVITIES:
			UIMainMenu.Instance.OnActivityClick(0);
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Exact, case-sensitive matching: "Menu_tower" gives MAINMENU_BUILDING_TOWER, but "menu_tower"
	/// or a null name matches no branch and returns MAINMENU_BUILDING_NONE.
	/// </summary>
	public static MAINMENU_BUILDING_TYPE getTypeByName(string _name)
	{
		MAINMENU_BUILDING_TYPE type = MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_NONE;
		if (_name == "Menu_hexin")
		{
			type = MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_TOWN;
		}
		else if (_name == "Menu_Bloodwar")
		{//血战道场
			type = MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_BLOOD;
		}
		else if (_name == "Menu_tower")
		{//无尽之塔
			type = MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_TOWER;
		}
		else if( _name == "Menu_yingxiongzhaohuan")
		{//酒馆
			type = MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_SUMMON;
		}
		else if (_name == "Menu_jingjichang")
		{//竞技场
			type = MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_ARENA;
		}
		else if (_name == "Menu_maoxian")
		{//英雄试炼
			type = MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_HEROTRIAL;
		}
		else if( _name == "Menu_dianfeng")
		{
			type = MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_RESETROOM;
		}
		else if(_name == "Menu_Huodong")
		{
			type = MAINMENU_BUILDING_TYPE.MAINMENU_BUILDING_ACTIVITIES;
		}
		return type;
	}
}
