using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>Slips of the first commit mended in place: each case fails without its mend.</summary>
public class SlipTests : System.IDisposable
{
    StandInServer server;

    public void Dispose()
    {
        if (server != null)
        {
            NetManager.GetMe().Close();
            server.Stop();
        }
        EngineLoop.Reset();
    }

    static bool Pump(System.Func<bool> done, int frames = 300)
    {
        for (int i = 0; i < frames && !done(); i++)
        {
            EngineLoop.Frame();
            Thread.Sleep(10);
        }
        return done();
    }

    /// <summary>A rest-room push answered by the server (GCManipulateHeroRet) reaches EnergyManager's callback.</summary>
    [Fact]
    public void AHeroManipulateReplyFromTheServerRunsItsCallback()
    {
        EngineLoop.Reset();
        new GameObject("GameWorld").AddComponent<ssGame>();
        EngineLoop.Frames(2);
        server = StandIn.Serve(StandIn.Login + "CGManipulateHero -> GCManipulateHeroRet m_GUID.m_uLowSection=3 m_Type=17\n");
        UIServerList list = (UIServerList)Singleton<PopupManager>.Instance.getCurrentPopup();
        list.serverListItemClicked(System.Array.Find(list.GetComponentsInChildren<ServerListItem>(true), i => i.ServerID == 1));
        Assert.True(Pump(() => Application.loadedLevelName == "MenuScene"));

        EnergyManager energy = Singleton<EnergyManager>.Instance;
        energy.heroIdsInRestRoom.Clear();
        energy.PushOrPopHero(new HeroProfile(3, 1), true);
        Assert.True(Pump(() => energy.heroIdsInRestRoom.Contains(3)));
        energy.heroIdsInRestRoom.Clear();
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
        go.SetActive(false);
        T aura = go.AddComponent<T>();
        SkillSetting setting = go.AddComponent<SkillSetting>();
        setting.skillTypes = new[] { new _SkillType { skillAttributeType = type, skillParams = new[] { new _SkillParam { paramValue = value, paramGrow = "0" } } } };
        go.SetActive(true);
        Assert.True(aura.Init(owner, null));
        owner.PassiveSkills.Add(aura);
        return aura;
    }

    static void MoveTo(Hero hero, float z)
    {
        hero.transform.position = new Vector3(0, 0, z);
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
        new GameObject("CameraDistanceSet").AddComponent<cameraPreset>();
        GameObject rig = new GameObject("CameraRig");
        rig.AddComponent<ssMainCamera>();
        GameObject cam = new GameObject("Camera");
        cam.transform.parent = rig.transform;
        cam.AddComponent<Camera>().tag = "MainCamera";
        new GameObject("BattleHUD").AddComponent<BattleHUD>().transform.parent = new GameObject("ViewInGame").transform;
        GameObject worldObj = new GameObject("GameWorld");
        worldObj.SetActive(false);
        worldObj.AddComponent<ssGameWorld>().MainCameraTemplate = rig;
        worldObj.SetActive(true);
        EngineLoop.Frame();

        // The buff marker prefab carries its tag, as the game's prefab does.
        Resources.Load<GameObject>("Objects/AuraEffect/AuraEffect_Buff").AddComponent<AuraEffect>().isBuff = true;
        Hero owner = MakeHero("Player001", Vector3.zero);
        Hero boosted = MakeHero("Player002", new Vector3(0, 0, -20));
        Hero drained = MakeHero("Player003", new Vector3(0, 0, 20));
        Passive_AuraAttribute allyAura = Aura<Passive_AuraAttribute>(boosted, SkillEffectParamType.ATTR_ENHANCE, "50");
        allyAura.attrType = HeroAttrType.eHAT_PATK;
        Aura<Passive_AttrPassiveSkillEnhance>(owner, SkillEffectParamType.ATTR_ENHANCE, "0.5").auraRangeRadius = 5f;
        Aura<Passive_AuraLifeDrain>(owner, SkillEffectParamType.ATTR_ENHANCE, "0.1").auraRangeRadius = 5f;
        EngineLoop.Frames(3);
        Assert.Equal(50f, allyAura.enhanceValue, 3);

        MoveTo(boosted, -2);
        MoveTo(drained, 2);
        Assert.Equal(51.5f, allyAura.enhanceValue, 3);
        Assert.Single(drained.GetComponentsInChildren<AuraEffect>());
        MoveTo(boosted, -9);
        MoveTo(drained, 9);
        Assert.Equal(50f, allyAura.enhanceValue, 3);
        Assert.Empty(drained.GetComponentsInChildren<AuraEffect>());
    }
}
