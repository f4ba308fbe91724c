/*
 * Slows a Hero, or failing that a child AI, by setting a speed coefficient while the buffer runs,
 * and sets it back to 1 when it stops. When skill data is read from file, the first two SPECIAL
 * values give the coefficient and the duration.
 */
using UnityEngine;

public class SlowDownBuffer : BufferItem
{
    public float SpeedCoef = 0.6f;

    #region PROPERTY
    public override EBufferType Type
    {
        get
        {
            return EBufferType.EBT_SLOWDOWN;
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
            // Both values must be positive or neither is used. For example, a coefficient of 0.5
            // with a duration of 0 keeps the default 0.6 and the existing duration.
            if (speedCoefSetting > 0 && durationSetting > 0)
            {
                this.SpeedCoef = speedCoefSetting;
                this.BufferDuration = durationSetting;
            }
        }
    }

    public override void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
		// A buffer that is already running only refreshes its remaining life, using the supplied
		// value when it is 0 or more and otherwise BufferDuration, and does not apply the
		// coefficient again.
		if (EnableEffect && BActive)
		{
			if(bufferLife == null || bufferLife.Value < 0)
				BufferLife = BufferDuration;
			else
				BufferLife = bufferLife.Value;

            return;
        }
 
        base.PlayEffects(target, eventPos, bufferLife);

		if (EnableEffect)
		{
            Hero GameObjHero = target.GetComponent<Hero>();
            if (GameObjHero != null)
            {
                GameObjHero.SetSpeedCoef(SpeedCoef);

            }
            else
            {
                AI ai = target.GetComponentInChildren<AI>();
                if (ai != null)
                    ai.SetSpeedCoef(SpeedCoef);
            }

            AccumTime = 0.0f;
        }
    }

    public override void StopEffects()
    {
        if (EnableEffect)
        {
            // Stopping looks up the stored Target again and writes 1, not any coefficient the
            // target had before this buffer.
            Hero ghero = Target.GetComponent<Hero>();
            if (ghero != null)
            {
                ghero.SetSpeedCoef(1f);
            }
            else
            {
                AI ai = Target.GetComponentInChildren<AI>();
                if (ai != null)
                    ai.SetSpeedCoef(1f);
            }
        }

        base.StopEffects();
    }
}
