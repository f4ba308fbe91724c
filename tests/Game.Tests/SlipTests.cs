/*
 * Builds a battle world with three heroes, attaches passive auras to them by hand, then moves two
 * heroes into and out of the owner's aura range to check that an attribute boost comes and goes
 * and that a life-drain marker follows the ally. The hero and aura helpers must run after the
 * world is built, and EngineLoop.Reset clears engine objects at the start and in Dispose.
 */
extern alias host;

using UnityEngine;
using Xunit;

/// <summary>Slips of the first commit mended in place: each case fails without its mend.</summary>
public class SlipTests : System.IDisposable
{
    public void Dispose()
    {
        EngineLoop.Reset();
    }

    static Hero MakeHero(string name, Vector3 pos)
    {
        GameObject go = (GameObject)Object.Instantiate(HeroTemplate.Prepare(new GameObject("Hero_00")));
        go.name = name;
        go.layer = LayerMask.NameToLayer("Player");
        go.transform.position = pos;
        go.SetActive(true);
        Hero hero = go.GetComponent<Hero>();
        hero.SetBossProfile(new MonsterProfileData(new RESINFO.MonsterData { fHp = 1000, fPhysicsAttack = 10, iLevel = 1 }));
        return hero;
    }

    static T Aura<T>(Hero owner, SkillEffectParamType type, string value) where T : Passive_Aura
    {
        GameObject go = new GameObject(typeof(T).Name);
        // Kept inactive until the SkillSetting is attached, so both components are in place when
        // Unity runs their Awake on activation.
        go.SetActive(false);
        T aura = go.AddComponent<T>();
        SkillSetting setting = go.AddComponent<SkillSetting>();
        setting.skillTypes = new[] { new _SkillType { skillAttributeType = type, skillParams = new[] { new _SkillParam { paramValue = value, paramGrow = "0" } } } };
        go.SetActive(true);
        // Init must succeed before the aura joins the owner's PassiveSkills list.
        Assert.True(aura.Init(owner, null));
        owner.PassiveSkills.Add(aura);
        return aura;
    }

    static void MoveTo(Hero hero, float z)
    {
        hero.transform.position = new Vector3(0, 0, z);
        // After the teleport, collision is reset and two frames run so the aura range checks see
        // the new spot.
        hero.ResetCollision();
        EngineLoop.Frames(2);
    }

    /// <summary>
    /// An ally's attribute aura is boosted while it stands in a passive-enhancing aura and given back its
    /// value when it leaves; a life-drain aura's marker goes with the ally that leaves it.
    /// </summary>
    [Fact]
    public void AuraBoostsAndMarkersAreUndoneWhenTheAllyLeaves()
    {
        EngineLoop.Reset();
        FrameUtil.Clear();
        Interface.GameRunning = true;
        Interface.GamePaused = false;
        Singleton<BattleManager>.Instance.EnterBattle(BattleType.BATTLE_NORMAL, 1, 0, null, 0);
        host::BattleScenes.BuildWorld(false);
        EngineLoop.Frame();

        // The buff marker prefab carries its tag, as the game's prefab does.
        Resources.Load<GameObject>("Objects/AuraEffect/AuraEffect_Buff").AddComponent<AuraEffect>().isBuff = true;
        Hero owner = MakeHero("Player001", Vector3.zero);
        Hero boosted = MakeHero("Player002", new Vector3(0, 0, -20));
        Hero drained = MakeHero("Player003", new Vector3(0, 0, 20));
        Passive_AuraAttribute allyAura = Aura<Passive_AuraAttribute>(boosted, SkillEffectParamType.ATTR_ENHANCE, "50");
        allyAura.attrType = HeroAttrType.eHAT_PATK;
        // A radius of 5 around the owner at the origin puts z of -2 and 2 inside, and -9, 9 and
        // -20 outside.
        Aura<Passive_AttrPassiveSkillEnhance>(owner, SkillEffectParamType.ATTR_ENHANCE, "0.5").auraRangeRadius = 5f;
        Aura<Passive_AuraLifeDrain>(owner, SkillEffectParamType.ATTR_ENHANCE, "0.1").auraRangeRadius = 5f;
        EngineLoop.Frames(3);
        // At z=-20 the boosted hero is out of range, so its 50 is unchanged.
        Assert.Equal(50f, allyAura.enhanceValue, 3);

        MoveTo(boosted, -2);
        MoveTo(drained, 2);
        // In range, the 50 rises to 51.5.
        Assert.Equal(51.5f, allyAura.enhanceValue, 3);
        Assert.Single(drained.GetComponentsInChildren<AuraEffect>());
        MoveTo(boosted, -9);
        MoveTo(drained, 9);
        // Back out of range, the value returns to exactly 50.
        Assert.Equal(50f, allyAura.enhanceValue, 3);
        Assert.Empty(drained.GetComponentsInChildren<AuraEffect>());
    }
}
