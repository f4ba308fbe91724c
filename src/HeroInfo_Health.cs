using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The rest-room panel of the hero screen: one row per rest room with the resting hero's energy (or
/// the level that unlocks the room). A tap on a room takes its hero out, or puts the hero the
/// screen shows (resting in no room yet) into an open room; the buttons heal the shown hero with health items, heal every
/// resting hero by items, and quick-rest the resting heroes. Opening it starts the energy count of
/// the player's heroes. EnergyManager refreshes it when a quick rest restores the heroes.
/// </summary>
public class HeroInfo_Health : MonoBehaviour
{
    public static HeroInfo_Health Instance;

    public UILabel[] labelRoomEnergy;

    void Awake()
    {
        Instance = this;
        // No prefab holds the rows and buttons: they are made here.
        labelRoomEnergy = new UILabel[Singleton<EnergyManager>.Instance.GetRestRoomCount()];
        for (int i = 0; i < labelRoomEnergy.Length; i++)
        {
            int room = i;
            GameObject row = UIMainMenu.Child(gameObject, "Room" + i);
            labelRoomEnergy[i] = row.AddComponent<UILabel>();
            UIEventListener.Get(row).onClick = delegate { OnRoomClick(room); };
        }
        UIEventListener.Get(UIMainMenu.Child(gameObject, "BtnUseItem")).onClick = delegate { OnUseItemClick(); };
        UIEventListener.Get(UIMainMenu.Child(gameObject, "BtnRestAll")).onClick = delegate { OnRestAllClick(); };
        UIEventListener.Get(UIMainMenu.Child(gameObject, "BtnQuickRest")).onClick = delegate { OnQuickRestClick(); };
    }

    void Start()
    {
        foreach (HeroProfile hero in Singleton<PlayerProfile>.Instance.m_Heroes.Values)
            Singleton<EnergyManager>.Instance.UpdateHeroEnergy(hero);
    }

    void Update()
    {
        RefreshUI();
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    public void RefreshUI()
    {
        EnergyManager energyManager = Singleton<EnergyManager>.Instance;
        for (int i = 0; i < labelRoomEnergy.Length; i++)
        {
            HeroProfile hero = Singleton<PlayerProfile>.Instance.getHeroProfile(energyManager.GetHeroIDInRoom(i));
            if (energyManager.IsLockRestRoom(i))
                labelRoomEnergy[i].text = string.Format(Localization.Get("UI_FUNCTION_LOCKED"), energyManager.GetLockCondition(i));
            else
                labelRoomEnergy[i].text = hero == null ? string.Empty : hero.energy + "/" + energyManager.GetHeroEneryMax(hero);
        }
    }

    /// <summary>The hero the hero screen shows, or null.</summary>
    static HeroProfile ShownHero()
    {
        return HeroBaseInfo.Instance != null ? HeroBaseInfo.Instance.heroProfile : null;
    }

    void OnRoomClick(int room)
    {
        EnergyManager energyManager = Singleton<EnergyManager>.Instance;
        HeroProfile resting = Singleton<PlayerProfile>.Instance.getHeroProfile(energyManager.GetHeroIDInRoom(room));
        if (resting != null)
            energyManager.PushOrPopHero(resting, false);
        else if (!energyManager.IsLockRestRoom(room) && ShownHero() != null && !energyManager.IsHeroInRestRoom(ShownHero()))
            energyManager.PushOrPopHero(ShownHero(), true);
    }

    void OnUseItemClick()
    {
        HeroProfile hero = ShownHero();
        if (hero == null)
            return;
        Dictionary<int, Dictionary<int, int>> needItems;
        Dictionary<int, int> leftHealth;
        Singleton<EnergyManager>.Instance.CalcHerosNeedItems(new List<HeroProfile> { hero }, out needItems, out leftHealth);
        Dictionary<int, int> items;
        if (needItems.TryGetValue((int)hero.m_GUID.GetLowSection(), out items) && items.Count > 0)
            Singleton<EnergyManager>.Instance.HeroUseHealthItem(hero, items);
    }

    void OnRestAllClick()
    {
        Dictionary<int, Dictionary<int, int>> needItems;
        Dictionary<int, int> leftHealth;
        Singleton<EnergyManager>.Instance.CalcAllHeroInRoomNeedItems(out needItems, out leftHealth);
        foreach (int heroId in new List<int>(needItems.Keys))
            if (needItems[heroId].Count == 0)
                needItems.Remove(heroId);
        if (needItems.Count > 0)
            Singleton<EnergyManager>.Instance.RestHerosHealthByItemsOrDiamond(needItems, leftHealth);
    }

    void OnQuickRestClick()
    {
        List<HeroProfile> resting = new List<HeroProfile>();
        foreach (int heroId in Singleton<EnergyManager>.Instance.heroIdsInRestRoom)
        {
            HeroProfile hero = Singleton<PlayerProfile>.Instance.getHeroProfile(heroId);
            if (hero != null)
                resting.Add(hero);
        }
        Singleton<EnergyManager>.Instance.QuickRestHeros(resting);
    }
}
