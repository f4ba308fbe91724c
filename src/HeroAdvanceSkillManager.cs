/*
 * Collects a battle's heroes into player and enemy lists and runs their growth skills against both
 * sides. AddHero files each hero by layer and creates one skill per key of the hero's speDict. It
 * then has every skill created so far play again with the updated lists. The first access to
 * Instance creates the static instance on a new GameObject, and Start and OnDestroy keep that
 * static pointing at the live component.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroAdvanceSkillManager : MonoBehaviour {
    
    private static HeroAdvanceSkillManager instance;

    public static HeroAdvanceSkillManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject obj = new GameObject("HeroAdvanceSkillManager");
                instance = obj.AddComponent<HeroAdvanceSkillManager>();
            }
            return instance;
        }
    }

    List<Hero> playerHeroList = new List<Hero>();
    List<Hero> enemyHeroList = new List<Hero>();
    List<HeroAdvanceSkill> advSkillList = new List<HeroAdvanceSkill>();
  

    void Start () {
	    // A newer component replaces an existing one: the old one's GameObject is deactivated and
	    // its component destroyed.
	    if (instance != null && instance != this)
	    {
            instance.gameObject.SetActive(false);
            Destroy(instance);
        }
        instance = this;
	}

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public void AddHero(Hero hero)
    {
        int heroLayer = hero.gameObject.layer;
        // Any layer other than Enemies counts as the player's side.
        bool isPlayer = heroLayer != LayerMask.NameToLayer("Enemies");
        if (isPlayer)
        {
            playerHeroList.Add(hero);
        }
        else
        {
            enemyHeroList.Add(hero);
        }
        CreateAdvSkill(hero, isPlayer);

        foreach (HeroAdvanceSkill advSkill in advSkillList)
        {
            advSkill.PlaySkill(playerHeroList, enemyHeroList);
        }
    }

    // Growth skill
    void CreateAdvSkill(Hero hero, bool isPlayer)
    {
        HeroProfile profile = hero.getProfile();
        foreach (var growthSkillItem in profile.speDict)
        {
            HeroAdvanceSkill addSkill = HeroAdvanceSkill.CreateSkill(hero, growthSkillItem.Key, isPlayer);
            if (addSkill != null)
            {
                advSkillList.Add(addSkill);
            }
        }
    }
}
