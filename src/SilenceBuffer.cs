/*
 * Stops the target from attacking by setting isSilenced on its PlayerAttackController while the
 * buffer runs, and places the buffer's effect above the target's head. When skill data is read
 * from file, a positive value in the DURATION parameter replaces the duration. Targets without
 * that controller only get the visual effect.
 */
using UnityEngine;

public class SilenceBuffer : BufferItem
{
    private PlayerAttackController heroAtkCtrl;
    #region PROPERTY
    public override EBufferType Type
    {
        get
        {
            return EBufferType.EBT_SILENCE;
        }
    }
    #endregion

    public override void InitBySkillDataAndDamage(SkillData _skillData, float damage)
    {
        base.InitBySkillDataAndDamage(_skillData, damage);

        // skill 配置是从文件读取的
        if (skillData != null && skillData.readByFile == true)
        {
            if (skillData.IsContainEffect(SkillEffectParamType.DURATION) == false)
            {
                Logger.LogError("Skill configuration does not have type DURATION, SkillID is:" + skillData.skillId);
                return;
            }
            SkillSettingParam data = skillData.GetDataByType(SkillEffectParamType.DURATION);
            float settingValue = data.paramValueList[0];
            if (settingValue > 0)
                this.BufferDuration = settingValue;
        }
    }

    public override void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
        // The controller is looked up before the refresh check, so even a refresh call updates the
        // reference that StopEffects will later clear.
        heroAtkCtrl = target.GetComponent<PlayerAttackController>();

        // A buffer that is already active only refreshes its remaining life, from the supplied
        // value when it is 0 or more, or else from BufferDuration.
        if (EnableEffect && BActive)
        {
            if (bufferLife == null || bufferLife.Value < 0)
                BufferLife = BufferDuration;
            else
                BufferLife = bufferLife.Value;

            return;
        }

        base.PlayEffects(target, eventPos, bufferLife);
        float effectOffsetY = 2.0f;
        if (target.collider != null)
        {
            CapsuleCollider capsuleCol = target.collider as CapsuleCollider;
            if (capsuleCol != null)
            {
                // The effect sits half a unit above a capsule collider's height, for example 2.3
                // for a height of 1.8. Other collider shapes, or no collider, use 2.
                effectOffsetY = capsuleCol.height + 0.5f;
            }
        }
        effectInst.transform.localPosition = new Vector3(0, effectOffsetY, 0);
        if (EnableEffect)
        {  
            if(heroAtkCtrl != null)
            {            
                heroAtkCtrl.isSilenced = true;

            }
            AccumTime = 0.0f;
        }
    }

    public override void StopEffects()
    {
        if (EnableEffect)
        {
            if(heroAtkCtrl != null)
            {      
                heroAtkCtrl.isSilenced = false;
            }
        }

        base.StopEffects();
    }
}
