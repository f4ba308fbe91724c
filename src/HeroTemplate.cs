using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Hero prefabs come without their art data (the engine stand-in gives blank placeholders), so the hero
/// prefab of a category is assembled here once, as its prefab holds it: the body collider, health,
/// motor, buffers and controllers, the AI (off until the battle turns it on), the model with its
/// animation, the pickup tester, the passives its table row names, and the two active skill slots (each a universal skill item: 1 s long, its hit on frame 10, 8 s cooldown, no effect art; the second throws what it hits into the air). The
/// template is kept inactive across scene loads and is what gets instantiated.
/// </summary>
public static class HeroTemplate
{
    public const float SkillDuration = 1.0f;
    public const float SkillCooldown = 8.0f;
    public const int SkillEffectFrame = 10;
    public const float LaunchSpeed = 8.0f;

    private static Dictionary<string, GameObject> templates = new Dictionary<string, GameObject>();

    public static GameObject Prepare(GameObject prefab)
    {
        return Prepare(prefab, false);
    }

    /// <summary>
    /// A boss of hero build (what a level's boss point holds): the hero's body with the boss brain
    /// (BossAIController) in place of the player's move controller and AI, on the enemies' layer.
    /// </summary>
    public static GameObject PrepareBoss(GameObject prefab)
    {
        return Prepare(prefab, true);
    }

    static GameObject Prepare(GameObject prefab, bool boss)
    {
        if (prefab == null)
            return null;
        GameObject template;
        string key = (boss ? "boss:" : "") + prefab.name;
        if (templates.TryGetValue(key, out template) && template != null)
            return template;

        template = new GameObject(prefab.name);
        template.SetActive(false);
        Object.DontDestroyOnLoad(template);
        template.AddComponent<CapsuleCollider>().center = new Vector3(0f, 1f, 0f);
        template.AddComponent<Health>();
        template.AddComponent<FreeMovementMotor>();
        template.AddComponent<BufferContainer>();
        template.AddComponent<PlayerAttackController>();
        if (boss)
        {
            template.layer = LayerMask.NameToLayer("Enemies");
            template.AddComponent<BossAIController>();
        }
        else
        {
            template.AddComponent<PlayerMoveController>();
            template.AddComponent<MobaAI>().enabled = false;
        }
        GameObject model = new GameObject("Model");
        model.transform.parent = template.transform;
        model.AddComponent<PlayerAnimation>();
        GameObject tester = new GameObject("PickupTester");
        tester.transform.parent = template.transform;
        tester.AddComponent<PickupTester>();

        Hero hero = template.AddComponent<Hero>();
        hero.PassiveSkillPrebs = Passives(prefab.name);
        hero.SkillInfos = new SkillInfo[2];
        for (int i = 0; i < 2; i++)
        {
            SkillInfo info = new SkillInfo();
            info.SkillItemTemplate = Resources.Load<GameObject>(i == 0 ? "Objects/Skills/Skill_Universal" : "Objects/Skills/Launch/Skill_Universal");
            Skill_Universal item = info.SkillItemTemplate.GetComponent<Skill_Universal>();
            if (i == 1)
                item.floatingSpeed = LaunchSpeed;
            item.SkillDuration = SkillDuration;
            item.SkillCooldownTime = SkillCooldown;
            item.SkillEffectFrame = SkillEffectFrame;
            item.effectAutoPlay = false;
            info.ControlType = SkillControlType.SCT_Direction;
            hero.SkillInfos[i] = info;
        }
        templates[key] = template;
        return template;
    }

    // Attributes by skill parameter type (PropertyItem's SkillPropertyAddEnum: strength .. resistance).
    private static readonly HeroAttrType[] bonusAttrs = { HeroAttrType.eHAT_NONE, HeroAttrType.eHAT_Str, HeroAttrType.eHAT_Dex, HeroAttrType.eHAT_Wit, HeroAttrType.eHAT_PATK, HeroAttrType.eHAT_MATK, HeroAttrType.eHAT_PDEF, HeroAttrType.eHAT_MDEF };

    /// <summary>
    /// The passive skills that the table row of the prefab's hero ("Hero_NN", NN its category) names
    /// (CharBaseData szSkill3, szSkill4): each adds to the attribute its parameter row (SkillUpData)
    /// raises, by the row's value and growth a level.
    /// </summary>
    static GameObject[] Passives(string prefabName)
    {
        List<GameObject> list = new List<GameObject>();
        ProfileHelper tables = Singleton<ProfileHelper>.Instance;
        int category;
        RESINFO.CharBaseData row = int.TryParse(prefabName.Substring(prefabName.LastIndexOf('_') + 1), out category) ? tables.getCharBaseData(category, 1) : null;
        if (row == null)
            return list.ToArray();
        foreach (byte[] skillName in new[] { row.szSkill3, row.szSkill4 })
        {
            byte[] bytes = skillName;
            int id, type;
            if (!int.TryParse(StringUtility.UTF8BytesToString(ref bytes), out id) || !int.TryParse(tables.GetSUD_ParamName(id, 0), out type) || type >= bonusAttrs.Length)
                continue;
            GameObject go = new GameObject("Passive_" + id);
            go.SetActive(false);
            Object.DontDestroyOnLoad(go);
            Passive_AttributeEnhance passive = go.AddComponent<Passive_AttributeEnhance>();
            passive.skillId = id;
            passive.attrType = bonusAttrs[type];
            _SkillParam param = new _SkillParam();
            param.paramValue = tables.GetSUD_ParamData(id, 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            param.paramGrow = tables.GetSUD_ParamGrow(id, 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            _SkillType skillType = new _SkillType();
            skillType.skillAttributeType = SkillEffectParamType.ATTR_ENHANCE;
            skillType.skillParams = new[] { param };
            go.AddComponent<SkillSetting>().skillTypes = new[] { skillType };
            list.Add(go);
        }
        return list.ToArray();
    }
}
