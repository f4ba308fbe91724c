/*
 * Base for area passives that act on every object of the chosen layers within a radius of the
 * owner hero. Init loads the pooled buff and debuff markers, builds the layer mask and shows the
 * aura effect. SyncUpdate then runs only while the hero lives: each call checks the sphere, hands
 * newcomers to ApplyToTarget and hands leavers to RemoveFromTarget. collidedTargets holds the key
 * each subclass returned, and that key is given back on removal. When the hero dies every target
 * is released at once and the dictionary is emptied.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class Passive_Aura : PassiveSkill
{
    public GameObject effectPrefab;

    private static string buffEffectPath = "Objects/AuraEffect/AuraEffect_Buff";
    private static string debuffEffectPath = "Objects/AuraEffect/AuraEffect_Debuff";

    public float auraRangeRadius;
    public bool isEffectOnEnemy;

    protected Transform heroTrans;
    private Health heroHealth;
    private GameObject auraEffect;

    /// <summary>
    /// Only targets whose ApplyToTarget key was above 0 are stored here.
    /// </summary>
    public Dictionary<GameObject, int> collidedTargets = new Dictionary<GameObject, int>();
    protected int targetLayer;

    private bool isActive;
    private bool isWorking;

    private PrefabCfg buffEffectCfg;
    private PrefabCfg debuffEffectCfg;

    protected abstract int ApplyToTarget(GameObject target);
    protected abstract void RemoveFromTarget(GameObject target, int key);

    /// <summary>
    /// Reused per call: the first holds the current overlap, the second the targets to drop.
    /// </summary>
    List<GameObject> listTempCollide = new List<GameObject>();
    List<GameObject> listTempCollide2 = new List<GameObject>();

    public override bool Init(Hero hero, HeroProfile profile)
    {
        base.Init(hero, profile);

        if (skillData == null)
        {
            Logger.LogError("SkillData is null!!");
        }

        if (skillData.skillLevel < 1)
        {
            isActive = false;
            return false;
        }

        InitEffectPool();
        SetTargetLayer();
        heroTrans = hero.transform;
        heroHealth = heroTrans.GetComponent<Health>();
        CreateAuraEffect();
        ShowAuraEffect(true);

        isActive = true;
        return true;
    }

    public override void SyncUpdate()
    {
        if (!isActive)
        {
            return;
        }

        // isWorking starts false, so the first call with a live hero only shows the effect;
        // targets are checked from the next call on.
        if (!isWorking)
        {
            if (IsHeroAlive())
            {
                ShowAuraEffect(true);
                isWorking = true;
            }
        }
        else
        {
            if (!IsHeroAlive())
            {
                ShowAuraEffect(false);
                isWorking = false;
                return;
            }

            CheckCollision();
        }
    }

    private void CheckCollision()
    {
        listTempCollide.Clear();
        PhysicsUtil.OverlapSphere(heroTrans.position, auraRangeRadius, targetLayer, listTempCollide);
        RefreshList();
    }

    /// <summary>
    /// Running RefreshList with an empty overlap releases every tracked target; those still in
    /// range are applied again on the next check.
    /// </summary>
    public void ClearList()
    {
        listTempCollide.Clear();
        RefreshList();
    }

    private void RefreshList()
    {
        if (listTempCollide.Count > 0)
        {
            foreach (GameObject collideObj in listTempCollide)
            {
                if (!collidedTargets.ContainsKey(collideObj))
                {
                    int key = ApplyToTarget(collideObj);
                    if (key > 0)
                    {
                        collidedTargets.Add(collideObj, key);
                    }
                }
            }
        }

        listTempCollide2.Clear();
        foreach (KeyValuePair<GameObject, int> pair in collidedTargets)
        {
            // Destroyed objects compare equal to null and are skipped here.
            if (pair.Key != null && !listTempCollide.Contains(pair.Key))
            {
                RemoveFromTarget(pair.Key, pair.Value);
                listTempCollide2.Add(pair.Key);
            }
        }

        // Removal is done after the loop because a Dictionary cannot change while it is being
        // enumerated.
        foreach (GameObject obj in listTempCollide2)
        {
            collidedTargets.Remove(obj);
        }
    }

    private void InitEffectPool()
    {
        buffEffectCfg = new PrefabCfg();
        buffEffectCfg.template = Resources.Load(buffEffectPath) as GameObject;
        if (buffEffectCfg.template != null)
        {
            buffEffectCfg.Init();
        }
        else
        {
            // A missing prefab leaves the config null, and AddBuffEffect then places no marker of
            // that kind.
            buffEffectCfg = null;
        }

        debuffEffectCfg = new PrefabCfg();
        debuffEffectCfg.template = Resources.Load(debuffEffectPath) as GameObject;
        if (debuffEffectCfg.template != null)
        {
            debuffEffectCfg.Init();
        }
        else
        {
            debuffEffectCfg = null;
        }
    }

    private void SetTargetLayer()
    {
        int ownerLayer = 1 << ownerHero.gameObject.layer;
        int playerLayer = 1 << LayerMask.NameToLayer("Player");
        int enemiesLayer = 1 << LayerMask.NameToLayer("Enemies");
        int natureLayer = 1 << LayerMask.NameToLayer("Neutral");

        // Example: an owner on the Player layer with an enemy aura targets Enemies and Neutral; an
        // owner on any other layer is treated as the enemy side.
        if (isEffectOnEnemy)
        {
            targetLayer = (ownerLayer == playerLayer) ? enemiesLayer : playerLayer;
            targetLayer = targetLayer | natureLayer;
        }
        else
        {
            targetLayer = (ownerLayer == playerLayer) ? playerLayer : enemiesLayer;
        }
    }

    private void CreateAuraEffect()
    {
        if (effectPrefab == null)
        {
            Logger.LogError("Aura effect has not setted!!");
            return;
        }

        auraEffect = Instantiate(effectPrefab) as GameObject;
        auraEffect.transform.parent = heroTrans;
        auraEffect.transform.position = heroTrans.position;
    }

    private void ShowAuraEffect(bool isShow)
    {
        if (auraEffect != null)
        {
            auraEffect.SetActive(isShow);
        }

        if (!isShow)
        {
            // RemoveFromTarget can get destroyed, null keys here, which the subclasses check for.
            foreach (KeyValuePair<GameObject, int> pair in collidedTargets)
            {
                RemoveFromTarget(pair.Key, pair.Value);
            }
            collidedTargets.Clear();
        }
    }

    private bool IsHeroAlive()
    {
        return !heroHealth.dead;
    }

    protected void AddBuffEffect(Transform trans)
    {
        if (trans == null)
        {
            return;
        }

        // Markers are kept one per kind: if this aura's kind is already on the target, no second
        // one is added.
        AuraEffect[] effectArr = trans.GetComponentsInChildren<AuraEffect>();
        foreach (AuraEffect effect in effectArr)
        {
            // A marker matches this aura's kind when its isBuff differs from isEffectOnEnemy, e.g.
            // a buff aura matches isBuff true.
            if (effect.isBuff != isEffectOnEnemy)
            {
                return;
            }
        }

        PrefabCfg cfg = isEffectOnEnemy ? debuffEffectCfg : buffEffectCfg;
        if (cfg == null || cfg.pool == null)
        {
            return;
        }

        GameObject effect1 = cfg.pool.Alloc();
        effect1.transform.parent = trans.transform;
        effect1.transform.localPosition = new Vector3(0, 0.05f, 0);
    }

    protected void RemoveBuffEffect(Transform trans)
    {
        if (trans == null)
        {
            return;
        }

        AuraEffect[] effectArr = trans.GetComponentsInChildren<AuraEffect>();
        foreach (AuraEffect effect in effectArr)
        {
            // Markers are per kind, not per aura, so this recycles a matching marker whichever
            // aura placed it.
            if (effect.isBuff != isEffectOnEnemy)
            {
                ssObjectPool pool = effect.gameObject.GetComponent<ssObjectPool>();
                if (pool != null)
                {
                    pool.Recycle(-1f);
                }
                else
                {
                    Logger.LogError("Can not found pool on AuraEffect's GameObject!!");
                }
            }
        }
    }
}
