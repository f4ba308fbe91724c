/*
 * Runs the popup stack and the main menu without a server. StartGame resets the engine, registers
 * only the menu scene with UIMainMenu, and runs the root object's first frames for a level-1
 * player; EnterMenu then sets the tested level and loads the menu. The tests either drive
 * PopupManager directly or tap menu objects, running frames between steps. RefreshSpy is put on
 * the ranking prefab so a test can read which tab or label made the opener refresh the popup.
 */
using UnityEngine;
using Xunit;

/// Beside the ranking popup: the refresh its opener sends.
public class RefreshSpy : MonoBehaviour
{
    /// <summary>
    /// Null until the ranking popup's refresh reaches this component.
    /// </summary>
    public string refreshedBy;
    /// <summary>
    /// Not called in this file; after the ranking opens, the tests expect it to have run with the
    /// name of the tab or label that opened it.
    /// </summary>
    void RefreshPopup(string tabName) { refreshedBy = tabName; }
}

public class ScreensTests
{
    static PopupManager Popups { get { return Singleton<PopupManager>.Instance; } }

    static void StartGame()
    {
        EngineLoop.Reset();
        EngineLoop.RegisterScene("MenuScene", typeof(UIMainMenu));
        // The root object starts with a level-1 player; EnterMenu changes the level only after
        // that.
        Singleton<PlayerProfile>.Instance.m_Level = 1;
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(2);
    }

    static void EnterMenu(uint level)
    {
        StartGame();
        // Set before the scene loads, so the menu reads this level for its locks and its battle
        // tip.
        Singleton<PlayerProfile>.Instance.m_Level = level;
        Application.LoadLevel("MenuScene");
        EngineLoop.Frames(3);
    }

    [Fact]
    public void PopupsOpenOnTopOfEachOtherAndClose()
    {
        StartGame();
        // The bag and the arena have no popup class: blank placeholders of their types.
        Popups.showPopup(PopupTypes.ePT_Bag);
        PopupBase bag = Popups.getCurrentPopup();
        Assert.Equal(PopupTypes.ePT_Bag, bag.getType());
        Assert.Equal("UIRoot", bag.transform.parent.name);

        Popups.showPopup(PopupTypes.ePT_Ranking, null, false);
        Popups.showPopup(PopupTypes.ePT_Arena);
        Assert.Equal(PopupTypes.ePT_Arena, Popups.getCurrentPopup().getType());
        // Popups opened above the bag leave it on the stack, where it can still be found by type.
        Assert.Same(bag, Popups.getPopupWithType(PopupTypes.ePT_Bag));

        Popups.CloseCurrentPopup();
        Assert.Equal(PopupTypes.ePT_Ranking, Popups.getCurrentPopup().getType());
        Assert.False(Popups.doesPopupExist(PopupTypes.ePT_Arena));

        Popups.showPopup(PopupTypes.ePT_Arena);
        // Closes every popup above the bag, which becomes current again.
        Popups.ClosePopupTo(PopupTypes.ePT_Bag);
        Assert.Same(bag, Popups.getCurrentPopup());

        // A popup type without a popup class opens a blank placeholder of its type.
        Popups.showPopup(PopupTypes.ePT_VipTip);
        Assert.Equal(PopupTypes.ePT_VipTip, Popups.getCurrentPopup().getType());
        Popups.CloseCurrentPopup();
        Assert.Same(bag, Popups.getCurrentPopup());

        // Confirm runs the popup's "onConfirm" delegate; cancel without an "onCancel" one closes it.
        int confirmed = 0;
        bag.addDelegate("onConfirm", p => confirmed++);
        bag.OnConfirm();
        Assert.Equal(1, confirmed);
        Popups.showPopup(PopupTypes.ePT_Arena);
        Popups.getCurrentPopup().OnCancel();
        Assert.Same(bag, Popups.getCurrentPopup());

        Popups.ClearAllPopups();
        Assert.False(Popups.hasAnyPopup());
        // hasAnyPopup is already false right after ClearAllPopups, but the bag's object is checked
        // for only after a frame has run.
        EngineLoop.Frame();
        Assert.Null(EngineLoop.FindByPath("UIRoot/Bag(Clone)"));
    }

    [Fact]
    public void TapOutsideClosesTheCurrentPopupUnlessHandled()
    {
        StartGame();
        Popups.showPopup(PopupTypes.ePT_Bag);
        Popups.showPopup(PopupTypes.ePT_Ranking);
        EngineLoop.Frame();
        // The screen centre counts as inside the ranking popup, and (10, 10) counts as outside it.
        Vector3 inside = new Vector3(Screen.width / 2, Screen.height / 2, 0f);
        Vector3 outside = new Vector3(10f, 10f, 0f);

        UICamera.Tap(inside);
        Assert.Equal(PopupTypes.ePT_Ranking, Popups.getCurrentPopup().getType());
        UICamera.Tap(outside);
        Assert.Equal(PopupTypes.ePT_Bag, Popups.getCurrentPopup().getType());

        PopupBase bag = Popups.getCurrentPopup();
        int handled = 0;
        // Once this delegate is set, an outside tap runs it and the bag stays open.
        bag.addDelegate("onTouchOuSide", p => handled++);
        EngineLoop.Frame();
        UICamera.Tap(outside);
        Assert.Equal(1, handled);
        Assert.Same(bag, Popups.getCurrentPopup());
    }

    [Fact]
    public void MainMenuTabOpensItsPopup()
    {
        // Level 30 is below 41, so the battle button's tip still comes up.
        EnterMenu(30);
        // The battle button's tip comes up after 10 idle seconds for players up to level 40.
        EngineLoop.Frames(305);
        // The tips take turns, and an earlier menu may have shown one already.
        Assert.Contains(EngineLoop.FindByPath("UIRoot/MainMenu/BattleTip/Tip").GetComponent<UILabel>().text,
            new[] { Localization.Get("TIP_BATTLE_1"), Localization.Get("TIP_BATTLE_2") });
        GameObject btnBattle = EngineLoop.FindByPath("UIRoot/MainMenu/BtnBattle");
        UICamera.Tap(btnBattle);
        EngineLoop.Frames(40);
        GameObject tab = EngineLoop.FindByPath("UIRoot/MainMenu/SecondMenu/ScrollView/Page_ePI_Battle/TabRanking");
        Assert.True(tab.activeInHierarchy);

        // Added to the loaded prefab, so the ranking popup made from it carries a RefreshSpy.
        Resources.Load<GameObject>("GUI/Popups/Ranking").AddComponent<RefreshSpy>();
        UICamera.Tap(tab);
        Ranking ranking = Popups.getCurrentPopup() as Ranking;
        Assert.NotNull(ranking);
        Assert.Equal("TabRanking", ranking.GetComponent<RefreshSpy>().refreshedBy);
        // SpriteActive marks the selected tab; another tab clears it below.
        Assert.True(tab.transform.Find("SpriteActive").gameObject.activeSelf);

        // Another tab of the page closes the ranking popup.
        UICamera.Tap(EngineLoop.FindByPath("UIRoot/MainMenu/SecondMenu/ScrollView/Page_ePI_Battle/TabShop"));
        Assert.False(Popups.doesPopupExist(PopupTypes.ePT_Ranking));
        Assert.False(tab.transform.Find("SpriteActive").gameObject.activeSelf);
    }

    [Fact]
    public void IconStripLabelOpensItsPopup()
    {
        EnterMenu(30);
        Resources.Load<GameObject>("GUI/Popups/Ranking").AddComponent<RefreshSpy>();
        UICamera.Tap(EngineLoop.FindByPath("UIRoot/MainMenu/IconStrip/IconRank"));
        EngineLoop.Frame();
        // Opening the icon's labels selects the first, which opens its popup.
        Ranking ranking = Popups.getCurrentPopup() as Ranking;
        Assert.Equal("Lpaihang", ranking.GetComponent<RefreshSpy>().refreshedBy);
        // The popup a label opens is also kept by MainMenu as the last popup shown.
        Assert.Same(ranking, MainMenu.Instance().lastShownPopup);

        // Tapping the icon again folds its labels away.
        UICamera.Tap(EngineLoop.FindByPath("UIRoot/MainMenu/IconStrip/IconRank"));
        EngineLoop.Frame();
        Assert.False(EngineLoop.FindByPath("UIRoot/MainMenu/IconStrip/IconRank/Selected").activeSelf);
    }

    [Fact]
    public void LockedBuildingIsRefusedWithAPromptThatExpires()
    {
        // A level-1 player is below the arena's team level 10, so its building is locked.
        EnterMenu(1);
        GameObject arena = EngineLoop.FindByPath("UIMainMenu/Buildings/Menu_jingjichang");
        BuildingItemObjs building = UIMainMenu.Instance.Buildings.Find(b => b.itemName == "Menu_jingjichang");
        Assert.True(building.locked);

        UICamera.Tap(arena);
        // The refusal is a prompt box and not a popup, so the stack stays empty.
        Assert.False(Popups.hasAnyPopup());
        PromptBox box = EngineLoop.FindByPath("UIRoot/UIPromptBox(Clone)").GetComponent<PromptBox>();
        Assert.Equal("Unlocks at team level 10", box.labelContain.text);

        // After 40 frames the prompt has expired and its object is gone.
        EngineLoop.Frames(40);
        Assert.Null(EngineLoop.FindByPath("UIRoot/UIPromptBox(Clone)"));
    }

    [Fact]
    public void UnlockedBuildingIsNotRefusedAndNoTipAbove40()
    {
        // Level 41 is above 40, so there is no battle tip, and it is past the arena's level 10.
        EnterMenu(41);
        Assert.False(EngineLoop.FindByPath("UIRoot/MainMenu/BattleTip").activeSelf);
        UICamera.Tap(EngineLoop.FindByPath("UIMainMenu/Buildings/Menu_jingjichang"));
        // The arena asks its data: the loading overlay waits for the answer, and no prompt refuses it.
        Assert.True(MenuLoading.HasInstance());
        Assert.Null(EngineLoop.FindByPath("UIRoot/UIPromptBox(Clone)"));
    }
}
