using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Picks the heroes for a world-map action (ePT_WorldChooseDefend): the player's heroes, those in
/// the param's list already picked, at most limitNum and at least atleastNum; confirm hands the
/// popup to the param's delegate (occupy or expedition), which reads getSelectedHeroes; without one
/// (new defenders of an own tile) it asks the server to change the tile's heroes.
/// </summary>
public class WorldChooseDefend : PopupBase
{
    public UIGrid grid;
    public GameObject heroItemPrefab;
    public UILabel labelCount;

    private WorldChooseDefendParam param;
    private List<HeroItemNew> items = new List<HeroItemNew>();
    private List<HeroItemNew> selected = new List<HeroItemNew>();

    public WorldChooseDefend()
        : base(PopupTypes.ePT_WorldChooseDefend)
    {
    }

    public override void init(PopupParam popupParam)
    {
        param = popupParam as WorldChooseDefendParam;
        if (param == null)
            return;
        foreach (HeroProfile hero in Singleton<PlayerProfile>.Instance.m_Heroes.Values)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, heroItemPrefab);
            go.SetActive(true);
            HeroItemNew item = go.GetComponent<HeroItemNew>();
            int heroId = (int)hero.m_GUID.GetLowSection();
            go.name = string.Format("Hero_{0:D3}", heroId);
            bool picked = param.selectedIDList != null && param.selectedIDList.Contains(heroId);
            item.showAs(hero, picked);
            item.onClick = OnHeroClick;
            items.Add(item);
            if (picked)
                selected.Add(item);
        }
        grid.Reposition();
        refreshCount();
    }

    public void OnHeroClick(HeroItemNew item)
    {
        if (selected.Contains(item))
        {
            selected.Remove(item);
            item.setSelected(false);
        }
        else if (selected.Count < param.limitNum)
        {
            selected.Add(item);
            item.setSelected(true);
        }
        else
        {
            Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_WORLD_HERO_LIMIT"));
        }
        refreshCount();
    }

    private void refreshCount()
    {
        labelCount.text = string.Format("{0}/{1}", selected.Count, param.limitNum);
    }

    public List<HeroItemNew> getSelectedHeroes()
    {
        return selected;
    }

    public override void OnConfirm()
    {
        if (selected.Count < param.atleastNum)
        {
            Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_WORLD_HERO_ATLEAST"));
            return;
        }
        if (param.popupDelegate != null)
        {
            param.popupDelegate(this);
            return;
        }
        CGAskChangeTileHeroes packet = new CGAskChangeTileHeroes();
        packet.setPlayerID(VariableSystem.User_GUID);
        packet.setTileIndex(param.tileIndex);
        foreach (HeroItemNew item in selected)
            packet.addHeroID((short)item.heroId);
        NetManager.GetMe().SendCSPacket(packet);
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }
}
