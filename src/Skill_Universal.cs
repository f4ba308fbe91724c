using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A skill item built from parts: when its effect frame comes it hits the hostile units within
/// hurtRadius of the releaser (the releaser's attack × ATK_RATIO + ATK_VALUE of its setting, or the
/// item's own PhysicsAttack/MagicAttack), gives them its buff (its own, or the one its skill's row names)
/// and, with a floating speed, throws them into the air; and it runs its modules (Skill_Module) from then to the skill's end
/// (begun at that frame, after the modules' Start has cleared them).
/// </summary>
public class Skill_Universal : SkillItem
{
    public float hurtRadius = 3f;
    public bool isMagic;
    public EBufferType bufferType = EBufferType.EBT_NONE;
    /// <summary>Above 0, the hits throw the units they strike into the air at this speed ("OnFloat").</summary>
    public float floatingSpeed;

    private Skill_Module[] modules = new Skill_Module[0];
    private bool hasHurt;
    private List<GameObject> listTempCollide = new List<GameObject>();

    public override void Init()
    {
        base.Init();
        modules = GetComponents<Skill_Module>();
        hasHurt = false;
        // A skill whose parameter row names a buff gives it with its hits.
        if (skillData != null && bufferType == EBufferType.EBT_NONE)
            bufferType = Singleton<ProfileHelper>.Instance.GetSkillBufferType(skillData.skillId);
    }

    public override bool OnAnimFrame(int prevFrame, int curFrame)
    {
        bool played = base.OnAnimFrame(prevFrame, curFrame);
        if (!hasHurt && curFrame > SkillEffectFrame)
        {
            hasHurt = true;
            HurtTargets();
            foreach (Skill_Module module in modules)
                module.BeginModule(SkillLife);
        }
        return played;
    }

    public override void SyncUpdate()
    {
        base.SyncUpdate();
        foreach (Skill_Module module in modules)
            module.UpdateModule();
    }

    public override void StopEffects()
    {
        foreach (Skill_Module module in modules)
            module.ForceEnd();
        base.StopEffects();
    }

    public override float releaseRange()
    {
        return hurtRadius;
    }

    void HurtTargets()
    {
        if (releaser == null || IsReleaserDead())
            return;
        float atk = isMagic ? MagicAttack : PhysicsAttack;
        Hero hero = releaser.GetComponent<Hero>();
        if (hero != null && hero.charProperty != null)
        {
            float ratio = 1f, value = 0f;
            if (skillData != null && skillData.IsContainEffect(SkillEffectParamType.ATK_RATIO))
                ratio = skillData.GetDataByType(SkillEffectParamType.ATK_RATIO).paramValueList[0];
            if (skillData != null && skillData.IsContainEffect(SkillEffectParamType.ATK_VALUE))
                value = skillData.GetDataByType(SkillEffectParamType.ATK_VALUE).paramValueList[0];
            atk = hero.charProperty.GetValue(isMagic ? HeroAttrType.eHAT_MATK : HeroAttrType.eHAT_PATK) * ratio + value;
        }

        int layer = LayerMask.NameToLayer(LauncherType == LauncherType.LauncherType_Player ? "Enemies" : "Player");
        listTempCollide.Clear();
        PhysicsUtil.OverlapSphere(releaser.transform.position, hurtRadius, (1 << layer) | (1 << LayerMask.NameToLayer("Neutral")), listTempCollide);
        foreach (GameObject obj in listTempCollide)
        {
            if (obj == null || obj == releaser)
                continue;
            HurtInfo info = new HurtInfo();
            info.hurter = releaser;
            Vector3 dir = obj.transform.position - releaser.transform.position;
            dir.y = 0f;
            info.hurtDir = dir.sqrMagnitude > 0f ? dir.normalized : releaser.transform.forward;
            if (isMagic)
                info.damageValueInfo.magAtkValue = atk;
            else
                info.damageValueInfo.phyAtkValue = atk;
            info.hurtSkillData = skillData;
            info.bufferType = bufferType;
            info.floating = floatingSpeed > 0f;
            info.floatingSpeed = floatingSpeed;
            info.hurtDetail.SetDetailType(HurtDetailType.HDT_SkillAttack);
            AI ai = obj.GetComponentInChildren<AI>();
            GameObject receiver = ai != null ? ai.gameObject : obj;
            receiver.SendMessage(info.floating ? "OnFloat" : "OnHurt", info, SendMessageOptions.DontRequireReceiver);
        }
    }
}
