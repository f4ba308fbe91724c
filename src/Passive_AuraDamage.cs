/*
 * Aura that hurts every object of the target layers in range once per second. ApplyToTarget
 * returns 0, so the base class never tracks targets and only supplies the aura effect, radius and
 * layer mask. The damage comes from a separate sphere check in SyncUpdate. Each hit is built from
 * the owner's current attack and sent to the target's AI or Hero as an OnHurt message.
 */
using System.Collections.Generic;
using UnityEngine;

public class Passive_AuraDamage : Passive_Aura
{
    public bool isPhysicDamage;
    public float atkRatio;
    public float atkValue;

    private float elapseTime;
    private List<GameObject> attackObjList = new List<GameObject>();

    public override bool Init(Hero hero, HeroProfile profile)
    {
        if (!base.Init(hero, profile))
        {
            return false;
        }

        InitData();

        return true;
    }

    private void InitData()
    {
        if (skillData.readByFile)
        {
            SkillSettingParam param = null;
            GetDataByType(SkillEffectParamType.ATK_RATIO, ref param);

            if (param != null)
            {
                atkRatio = param.paramValueList[0];
            }
            else
            {
                Logger.LogError("Skill configuration does not have type ATK_RATIO! Skill ID is: " + skillData.skillId.ToString());
            }

            GetDataByType(SkillEffectParamType.ATK_VALUE, ref param);
            if (param != null)
            {
                atkValue = param.paramValueList[0];
            }
            else
            {
                Logger.LogError("Skill configuration does not have type ATK_VALUE! Skill ID is: " + skillData.skillId.ToString());
            }
        }
        else
        {
            Logger.LogError("Skill has no configuration! skill id is: " + skillData.skillId.ToString());
        }
    }

    protected override int ApplyToTarget(GameObject target)
    {
        return 0;
    }

    protected override void RemoveFromTarget(GameObject target, int key)
    {
    }

    public override void SyncUpdate()
    {
        base.SyncUpdate();

        elapseTime += GameUtil.getDeltaTime();

        // A while loop, so a frame longer than a second still deals each tick, e.g. 0.7 + 1.5 =
        // 2.2 gives two ticks and leaves 0.2.
        while (elapseTime >= 1.0f)
        {
            elapseTime -= 1.0f;

            attackObjList.Clear();
            PhysicsUtil.OverlapSphere(heroTrans.position, auraRangeRadius, targetLayer, attackObjList);

            foreach (GameObject obj in attackObjList)
            {
                Health h = GetHealth(obj);
                // Dead targets are skipped, as are objects with no Health on them or their parent.
                if (h!=null && !h.dead)
                {
                    // Damage is taken from the owner's physical or magical attack at hit time.
                    float adueAtkVal = ownerHero.charProperty.GetValue(isPhysicDamage ? HeroAttrType.eHAT_PATK : HeroAttrType.eHAT_MATK);
                    // Example: attack 200, atkRatio 0.5 and atkValue 20 give 120 damage.
                    float value = (adueAtkVal * atkRatio + atkValue);
                    // The value goes to one channel only; the other is 0.
                    SendHurt(obj, isPhysicDamage ? value : 0, isPhysicDamage ? 0 : value);
                }
            }
        }
    }

    private Health GetHealth(GameObject obj)
    {
        if (obj == null)
        {
            Logger.LogError("HurtDelegateParame's sender is null!!");
            return null;
        }

        Health health = obj.GetComponent<Health>();
        // Falls back to the parent object's Health when the object itself has none.
        if (health == null && obj.transform.parent != null)
        {
            health = obj.transform.parent.GetComponent<Health>();
        }

        if (health == null)
        {
            Logger.LogError("Can not get Health component from GameObject!!");
        }

        return health;
    }

    private void SendHurt(GameObject targetObj, float phyAtk, float magAtk)
    {
        if (targetObj == null)
        {
            return;
        }

        if (phyAtk <= 1 && magAtk <= 1)   // 伤害小于一点 跳过
        {
            return;
        }

        HurtInfo info = new HurtInfo();

        info.hurtDir = Vector3.zero;
        info.hurter = ownerHero.gameObject;
        info.damageValueInfo.magAtkValue = magAtk;
        info.damageValueInfo.phyAtkValue = phyAtk;
        info.hurtSkillData = skillData;
        // The buff-attack mark is one of the flags Passive_AttackEnhance.EnhanceAttack checks to
        // leave a hit unchanged.
        info.hurtDetail.SetDetailType(HurtDetailType.HDT_BuffAttack);

        AI ai = targetObj.transform.GetComponentInChildren<AI>();
        Hero hero = targetObj.transform.GetComponent<Hero>();

        // An AI found on the target or its children is sent the message before a Hero on the
        // target itself.
        if (ai != null)
        {
            ai.SendMessage("OnHurt", info);
        }
        else if (hero != null)
        {
            hero.SendMessage("OnHurt", info);
        }
    }
}
