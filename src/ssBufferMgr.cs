/*
 * Turns a buffer type into a component on a target through ActiveBuffer, reached via the lazily
 * built Instance. The type table picks the component class. ActiveBuffer only creates an item when
 * the target's container has none of that type, so later calls reuse it. Poison is the only type
 * that stacks instead of being initialised again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Starts buffers on units. The buffer of a type lives on the target's BufferContainer, made from its
/// prefab (Objects/Buffers/&lt;class&gt;) the first time; a second hit of the same type refreshes the
/// running one (a poison stacks).
/// </summary>
public class ssBufferMgr
{
    public const int MaxPoisonStack = 3;

    private static ssBufferMgr instance;

    public static ssBufferMgr Instance
    {
        get
        {
            if (instance == null)
                instance = new ssBufferMgr();
            return instance;
        }
    }

    /// <summary>
    /// Types missing from this table make ActiveBuffer return null without touching the target.
    /// </summary>
    private static readonly Dictionary<EBufferType, Type> bufferTypes = new Dictionary<EBufferType, Type>
    {
        { EBufferType.EBT_RECOVER, typeof(RecoverBuffer) },
        { EBufferType.EBT_HERO_RECOVER, typeof(HeroRecoverBuffer) },
        { EBufferType.EBT_HEALING_RECOVER, typeof(HealingRecoverBuffer) },
        { EBufferType.EBT_POISON, typeof(PoisonBuffer) },
        { EBufferType.EBT_GROUND_DAMAGE, typeof(GroundDamageBuffer) },
        { EBufferType.EBT_PROPERTY, typeof(PropertyBuffer) },
        { EBufferType.EBT_ENHANCE_ATTACK, typeof(EnhanceAttackBuffer) },
        { EBufferType.EBT_ENHANCE_DEFENSE, typeof(EnhanceDefenseBuffer) },
        { EBufferType.EBT_INVINCIBLE, typeof(InvincibleBuffer) },
        { EBufferType.EBT_PHYSICAL_INVINCIBLE, typeof(PhysicalInvincibleBuffer) },
        { EBufferType.EBT_MAGICAL_INVINCIBLE, typeof(MagicalInvincibleBuffer) },
        { EBufferType.EBT_LONGRANGE_IMMUNE, typeof(LongRangeImmuneBuffer) },
        { EBufferType.EBT_SILENCE, typeof(SilenceBuffer) },
        { EBufferType.EBT_SLOWDOWN, typeof(SlowDownBuffer) },
        { EBufferType.EBT_SNAIL, typeof(SnailBuffer) },
    };

    public BufferItem ActiveBuffer(EBufferType type, GameObject target, GameObject launcher = null, Vector3 pos = default(Vector3), SkillData skillData = null, float damage = 0f)
    {
        Type itemType;
        if (target == null || !bufferTypes.TryGetValue(type, out itemType))
            return null;

        BufferContainer container = target.GetComponent<BufferContainer>();
        if (container == null)
            container = target.AddComponent<BufferContainer>();

        BufferItem item = container.GetBufferItem(type);
        if (item == null)
        {
            // The prefab path is the component class name. Without a prefab a bare object of that
            // name is made and the component is added to it.
            GameObject prefab = Resources.Load<GameObject>("Objects/Buffers/" + itemType.Name);
            GameObject go = prefab != null ? (GameObject)UnityEngine.Object.Instantiate(prefab) : new GameObject(itemType.Name);
            // Parenting makes the buffer object follow the target and be destroyed with it.
            go.transform.parent = target.transform;
            item = go.GetComponent(itemType) as BufferItem;
            if (item == null)
                item = go.AddComponent(itemType) as BufferItem;
            container.AddBufferItem(item);
        }

        item.Launcher = launcher;
        PoisonBuffer poison = item as PoisonBuffer;
        // An already active poison adds another stack of its current attack value, capped at
        // MaxPoisonStack. It skips initialisation and effects.
        if (poison != null && poison.BActive)
        {
            poison.AddBuffEffect(poison.attackValue, MaxPoisonStack);
            return poison;
        }
        // Only an inactive item takes the new skill data and damage. An active one keeps its
        // values, though its launcher is still replaced and its effects play again.
        if (!item.BActive)
            item.InitBySkillDataAndDamage(skillData, damage);
        item.PlayEffects(target, pos, null);
        return item;
    }
}
