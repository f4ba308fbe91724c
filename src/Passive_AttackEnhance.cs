/*
 * Passive skill that raises the owner's normal-attack damage before it is dealt and shows an
 * effect on a hero socket. Init reads a ratio and a flat value from the skill data and adds
 * EnhanceAttack to the owner's attack controller as a before-damage hurt delegate. It then takes
 * an effect from the pool and parents it to the socket. A skill level below 1 makes Init return
 * false with nothing hooked.
 */
using UnityEngine;

public class Passive_AttackEnhance : PassiveSkill
{
    public PrefabCfg effectCfg;
    public string effectSocketName;
    public bool isPhyAtk;
    public float enhanceDamageRatio;
    public float enhanceDamageValue;

    private Transform heroTrans;
    private Transform _effectSocketTrans;
    /// <summary>
    /// Found by name under the hero on first use and cached once found; it stays null until
    /// heroTrans is set in Init.
    /// </summary>
    private Transform effectSocketTrans
    {
        get
        {
            if (_effectSocketTrans == null && heroTrans != null)
            {
                _effectSocketTrans = heroTrans.Search(effectSocketName);
            }
            return _effectSocketTrans;
        }
    }

    private GameObject effectInstance;

    public override bool Init(Hero hero, HeroProfile profile)
    {
        base.Init(hero, profile);

        if (skillData == null)
        {
            Logger.LogError("SkillData is null!!");
        }

        if (skillData.skillLevel < 1)
        {
            return false;
        }

        InitData();

        heroTrans = ownerHero.transform;

        ApplyToHero();
        PassiveSkill.InitEffectPool(effectCfg);

        AddEffect();

        return true;
    }

    private void InitData()
    {
        if (skillData.readByFile)
        {
            enhanceDamageRatio = GetValueInData(SkillEffectParamType.ATK_RATIO, 0);
            enhanceDamageValue = GetValueInData(SkillEffectParamType.ATK_VALUE, 0);
        }
        else
        {
            Logger.LogError("Skill has no configuration! skill id is: " + skillData.skillId.ToString());
        }
    }

    public override void SyncUpdate()
    {
    }

    private void ApplyToHero()
    {
        HurtDelegateInfo di = HurtDelegateInfo.CreateInfo(EnhanceAttack, HurtDelegateType.HDT_BeforeDamage);
        ownerHero.playerAttackController.hurtDelegateInfos.Add(di);
    }

    private void AddEffect()
    {
        if (effectCfg.pool != null)
        {
            effectInstance = effectCfg.pool.Alloc();
            effectInstance.transform.parent = effectSocketTrans;
            effectInstance.transform.localPosition = Vector3.zero;
            effectInstance.transform.localEulerAngles = Vector3.zero;
        }
    }

    private void EnhanceAttack(HurtDelegateParame param)
    {
        // Hits flagged as skill or buff attacks are left unchanged, so only plain attacks gain the
        // bonus.
        if (param.hurtInfo.hurtDetail.GetDetailType(HurtDetailType.HDT_SkillAttack) || param.hurtInfo.hurtDetail.GetDetailType(HurtDetailType.HDT_BuffAttack))
        {
            return;
        }

        float atkValue = param.hurtInfo.damageValueInfo.phyAtkValue;
        // The bonus is always based on the physical attack value, e.g. 100 * 0.2 + 10 = 30, even
        // when it is added to magic attack.
        float increaseValue = atkValue * enhanceDamageRatio + enhanceDamageValue;

        if (isPhyAtk)
        {
            param.hurtInfo.damageValueInfo.phyAtkValue += increaseValue;
        }
        else
        {
            param.hurtInfo.damageValueInfo.magAtkValue += increaseValue;
        }
    }
}
