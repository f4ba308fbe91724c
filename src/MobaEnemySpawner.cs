using UnityEngine;

/// <summary>
/// Sends the soldier waves of one barrack: every waveInterval seconds (the first after firstWaveTime)
/// one soldier of each kind steps out, in line behind the spawner, on its side, with the stats of the
/// player's level (MOBADynamicData, melee or ranged columns), and walks the lane's path. Once the
/// barrack falls it sends the special (stronger) soldiers instead.
/// </summary>
public class MobaEnemySpawner : SyncController
{
    public MultiPrfabsCfg normalSoldiers = new MultiPrfabsCfg();
    public MultiPrfabsCfg specialSoldiers = new MultiPrfabsCfg();
    public Transform[] path;
    public float firstWaveTime = 3f;
    public float waveInterval = 30f;
    public float soldierSpacing = 1.5f;

    private bool useSpecial;
    private float waitTime;
    private int wavesSent;

    public bool IsUsingSpecial
    {
        get { return useSpecial; }
    }

    public void UsingSpecial()
    {
        useSpecial = true;
    }

    void Start()
    {
        normalSoldiers.Init();
        specialSoldiers.Init();
        waitTime = firstWaveTime;
        FrameUtil.registerSyncController(this);
    }

    void OnDestroy()
    {
        FrameUtil.unregisterSyncController(this);
    }

    public override void SyncUpdate()
    {
        waitTime -= GameUtil.getDeltaTime();
        if (waitTime > 0f)
            return;
        waitTime = waveInterval;
        // A blood battle counts the enemy's waves (its HUD's BloodBattleAnim shows the number).
        if (ssBloodBattleMgr.Instance != null && gameObject.layer == LayerMask.NameToLayer("Enemies"))
            ssBloodBattleMgr.Instance.mIntWaveNumber = wavesSent;
        wavesSent++;
        MultiPrfabsCfg cfg = useSpecial ? specialSoldiers : normalSoldiers;
        for (int i = 0; cfg.pools != null && i < cfg.pools.Length; i++)
        {
            if (cfg.pools[i] != null)
                SpawnSoldier(cfg.pools[i].Alloc(), i);
        }
    }

    void SpawnSoldier(GameObject soldier, int place)
    {
        if (soldier == null)
            return;
        soldier.transform.position = transform.position - transform.forward * soldierSpacing * place;
        soldier.transform.rotation = transform.rotation;
        soldier.layer = gameObject.layer;
        AI ai = soldier.GetComponentInChildren<AI>();
        int level = (int)Singleton<PlayerProfile>.Instance.getLevel();
        ai.MonsterProfileData = new MonsterProfileData(Singleton<ProfileHelper>.Instance.getMOBASoldierData(level, ai.IsNearAttackEnemy()));
        SpawnObject.StartMonster(soldier, 0);
        ai.SetMobaPath(path);
    }
}
