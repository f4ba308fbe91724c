using UnityEngine;

/// <summary>
/// Where the player's heroes enter a level: at Start it brings out the heroes of the battle
/// (BattleManager.HeroIds, from the player's profile) around this point. Slot 0 is the hero the
/// player controls; the others fight on their own.
/// </summary>
public class PlayerSpawnPoint : MonoBehaviour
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
            HeroProfile profile = Singleton<PlayerProfile>.Instance.getHeroProfile(heroId);
            if (profile == null)
                continue;
            GameObject prefab = HeroTemplate.Prepare(HeroGenerator.GetHeroPlayerPrefab(profile.baseData.iCategory));
            Vector3 pos = transform.position + transform.right * spacing * slot;
            GameObject obj = (GameObject)Instantiate(prefab, pos, transform.rotation);
            obj.SetActive(true);
            obj.name = string.Format("Player{0:D3}_{1}", profile.baseData.iCategory, slot);
            obj.layer = LayerMask.NameToLayer("Player");
            obj.tag = slot == 0 ? "Hero" : "AIHero";
            Hero hero = obj.GetComponent<Hero>();
            hero.playerID = profile.baseData.iCategory;
            hero.SetHeroProfile(profile);
            ssGameWorld.Instance.SetPlayerHero(slot, hero);
            if (slot == 0)
            {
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
    }
}
