using UnityEngine;

/// <summary>
/// On the level's "PlayerSpawnPoint": at Start it brings out the heroes of the battle
/// (BattleManager.HeroIds, from the player's profile) around this point. Slot 0 is the hero the
/// player controls; the others fight on their own. A blood battle's manager gets them as its heroes.
/// </summary>
public class Battle : MonoBehaviour
{
    public float spacing = 1.5f;

    void Start()
    {
        BattleManager bm = Singleton<BattleManager>.Instance;
        if (!bm.InBattle || ssGameWorld.Instance == null)
            return;
        int slot = 0;
        foreach (int heroId in bm.HeroIds)
        {
            if (slot >= 4)
                break;
            GameObject obj = createHeroById(heroId, slot);
            if (obj == null)
                continue;
            obj.SetActive(true);
            Hero hero = obj.GetComponent<Hero>();
            ssGameWorld.Instance.SetPlayerHero(slot, hero);
            if (ssBloodBattleMgr.Instance != null)
                ssBloodBattleMgr.Instance.mGameObjectHeroList.Add(obj);
            if (slot == 0)
            {
                obj.tag = "Hero";
                ssGameWorld.Instance.PlayerHero = hero;
                if (ssMainCamera.Instance != null)
                    ssMainCamera.Instance.setLookAtTarget(obj);
            }
            else
            {
                obj.GetComponent<PlayerMoveController>().enabled = false;
                MobaAI ai = obj.GetComponent<MobaAI>();
                ai.enabled = true;
                ai.startAutoNormalBattle();
            }
            slot++;
        }
        _ = BattleComboReward.Instance;    // made now: its Init gives the standing heroes the combo's bonus
    }

    /// <summary>
    /// A hero (by hero id) beside this point, on the player's side, with its profile: the player's
    /// own, or one star for a hero the player hasn't (the tutorial's friends); inactive until shown.
    /// Null when there is no such hero.
    /// </summary>
    public GameObject createHeroById(int heroId, int index)
    {
        HeroProfile profile = Singleton<PlayerProfile>.Instance.getHeroProfile(heroId) ?? new HeroProfile(heroId, 1);
        if (profile.baseData == null)
            return null;
        GameObject prefab = HeroTemplate.Prepare(HeroGenerator.GetHeroPlayerPrefab(profile.baseData.iCategory));
        Vector3 pos = transform.position + transform.right * spacing * index;
        GameObject obj = (GameObject)Instantiate(prefab, pos, transform.rotation);
        obj.name = string.Format("Player{0:D3}_{1}", profile.baseData.iCategory, index);
        obj.layer = LayerMask.NameToLayer("Player");
        obj.tag = "AIHero";
        Hero hero = obj.GetComponent<Hero>();
        hero.playerID = profile.baseData.iCategory;
        hero.SetHeroProfile(profile);
        return obj;
    }
}
