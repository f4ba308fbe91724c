using System.Linq;
using UnityEngine;
using Xunit;
using static StandIn;

// The plunder popup's item buttons, as its prefab wires them: a march's popup, its Use button on the sample bag's
// speed-up and its Buy button on the one the bag lacks.
public partial class UiWorldTests
{
    [Fact]
    public void ThePlunderPopupsUseButtonSpeedsTheMarchUpAndItsBuyButtonOpensThePurchase()
    {
        WorldMenu menu = EnterWorldMap("CGAskMyBagList");
        Singleton<PlayerProfile>.Instance.m_Heroes[3] = new HeroProfile(3, 1);
        SearchHere();
        TapPath("TileContainer/Tile_12_10");
        Assert.True(Pump(() => menu.getCurrInfoPanel() is WorldInfoPanelSmall));
        menu.getCurrInfoPanel().OnPlunderClicked();
        TapPath("UIRoot/WorldChooseDefend(Clone)/grid/Hero_003");
        Send("UIRoot/WorldChooseDefend(Clone)", "OnConfirm");
        Assert.True(Pump(() => EngineLoop.FindByPath("TileContainer/PlunderLine_4212") != null));
        TapPath("TileContainer/PlunderLine_4212");

        const string popup = "UIRoot/WorldPlunderPopup(Clone)/";
        TapPath(popup + "advanceSpeedUpObjSlot/advanceSpeedUpObj/Use/BtnAdvance");
        Assert.True(WaitSent("CGWorldExpedAct", 2));
        Assert.StartsWith("CGWorldExpedAct m_Type=" + (int)WORLD_EXPEDITION_ACT.WORLD_EXPEDITION_SPEEDUP_ADVANCE + " m_TileIndex=4212", Sent().Last());
        Assert.False(EngineLoop.FindByPath(popup + "normalSpeedUpObjSlot/normalSpeedUpObj/Use/BtnPrimary").activeSelf);
        TapPath(popup + "normalSpeedUpObjSlot/normalSpeedUpObj/Buy/BtnPrimary");
        Assert.Equal(PopupTypes.ePT_WorldAovidBuy, Current().getType());
    }
}
