/*
 * Changes the target's walking speed through its FreeMovementMotor while the buffer runs, then
 * calls SpeedUpWalking(1f) when it stops. When skill data is read from file, the first two SPECIAL
 * values give the coefficient and the duration, and only a pair of positive values replaces the
 * defaults.
 */
using UnityEngine;

public class SnailBuffer : BufferItem
{
    public float SpeedCoef = 0.6f;
    private FreeMovementMotor targetMotor;
    #region PROPERTY
    public override EBufferType Type
    {
        get
        {
            return EBufferType.EBT_SNAIL;
        }
    }
    #endregion

    public override void InitBySkillDataAndDamage(SkillData _skillData, float damage)
    {
        base.InitBySkillDataAndDamage(_skillData, damage);

        // skill 配置是从文件读取的
        if (skillData != null && skillData.readByFile == true)
        {
            if (skillData.IsContainEffect(SkillEffectParamType.SPECIAL) == false)
            {
                Logger.LogError("Skill configuration does not have type SPECIAL, SkillID is:" + skillData.skillId);
                return;
            }
            SkillSettingParam data = skillData.GetDataByType(SkillEffectParamType.SPECIAL);
            float speedCoefSetting = data.paramValueList[0];
            float durationSetting = data.paramValueList[1];
            if (speedCoefSetting > 0 && durationSetting > 0)
            {
                this.SpeedCoef = speedCoefSetting;
                this.BufferDuration = durationSetting;
            }
        }
    }
    public override void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
        // A refresh of a buffer that is already running only resets its remaining life. It does
        // not look up the motor again, so the motor cached by the first play is the one restored
        // later.
        if (EnableEffect && BActive)
        {
            if (bufferLife == null || bufferLife.Value < 0)
                BufferLife = BufferDuration;
            else
                BufferLife = bufferLife.Value;

            return;
        }
 
        base.PlayEffects(target, eventPos, bufferLife);

        if (EnableEffect)
        {
            // The motor is cached here because StopEffects uses this reference instead of
            // searching the target again. If there is no motor, stopping does nothing to the
            // speed.
            targetMotor = target.GetComponent<FreeMovementMotor> ();
            if(targetMotor != null)
            {
                targetMotor.SpeedUpWalking(SpeedCoef);
            }

            AccumTime = 0.0f;
        }
    }

    public override void StopEffects()
    {
        if (EnableEffect)
        {
            if(targetMotor != null)
            {
                targetMotor.SpeedUpWalking(1f);
            }
        }

        base.StopEffects();
    }
}
