using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Hero prefabs come without their art data (the engine stand-in gives blank placeholders), so the hero
/// prefab of a category is assembled here once, as its prefab holds it: the body collider, health,
/// motor, buffers and controllers, the AI (off until the battle turns it on), the model with its
/// animation, the pickup tester, and the two active skill slots (each a universal skill item: 1 s long, its hit on frame 10, 8 s cooldown, no effect art). The
/// template is kept inactive across scene loads and is what gets instantiated.
/// </summary>
public static class HeroTemplate
{
    public const float SkillDuration = 1.0f;
    public const float SkillCooldown = 8.0f;
    public const int SkillEffectFrame = 10;

    private static Dictionary<string, GameObject> templates = new Dictionary<string, GameObject>();

    public static GameObject Prepare(GameObject prefab)
    {
        if (prefab == null)
            return null;
        GameObject template;
        if (templates.TryGetValue(prefab.name, out template) && template != null)
            return template;

        template = new GameObject(prefab.name);
        template.SetActive(false);
        Object.DontDestroyOnLoad(template);
        template.AddComponent<CapsuleCollider>().center = new Vector3(0f, 1f, 0f);
        template.AddComponent<Health>();
        template.AddComponent<FreeMovementMotor>();
        template.AddComponent<BufferContainer>();
        template.AddComponent<PlayerAttackController>();
        template.AddComponent<PlayerMoveController>();
        template.AddComponent<MobaAI>().enabled = false;
        GameObject model = new GameObject("Model");
        model.transform.parent = template.transform;
        model.AddComponent<PlayerAnimation>();
        GameObject tester = new GameObject("PickupTester");
        tester.transform.parent = template.transform;
        tester.AddComponent<PickupTester>();

        Hero hero = template.AddComponent<Hero>();
        hero.PassiveSkillPrebs = new GameObject[0];
        hero.SkillInfos = new SkillInfo[2];
        for (int i = 0; i < 2; i++)
        {
            SkillInfo info = new SkillInfo();
            info.SkillItemTemplate = Resources.Load<GameObject>("Objects/Skills/Skill_Universal");
            SkillItem item = info.SkillItemTemplate.GetComponent<SkillItem>();
            item.SkillDuration = SkillDuration;
            item.SkillCooldownTime = SkillCooldown;
            item.SkillEffectFrame = SkillEffectFrame;
            item.effectAutoPlay = false;
            info.ControlType = SkillControlType.SCT_Direction;
            hero.SkillInfos[i] = info;
        }
        templates[prefab.name] = template;
        return template;
    }
}
