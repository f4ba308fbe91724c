using UnityEngine;

/// <summary>
/// The rest-room panel of the hero screen: one label per rest room with the resting hero's energy.
/// EnergyManager refreshes it when a quick rest restores the heroes.
/// </summary>
public class HeroInfo_Health : MonoBehaviour
{
    public static HeroInfo_Health Instance;

    public UILabel[] labelRoomEnergy;

    void Awake()
    {
        Instance = this;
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
            labelRoomEnergy[i].text = hero == null ? string.Empty : hero.energy + "/" + energyManager.GetHeroEneryMax(hero);
        }
    }
}
