using UnityEngine;

/// <summary>
/// Completes a hero prefab that comes without its art data (the engine stand-in gives blank
/// placeholders): the body collider, the motor, health and controllers, the model with its animation,
/// the pickup tester, and the two active skill slots (each a universal skill item).
/// </summary>
public static class HeroTemplate
{
    public static GameObject Prepare(GameObject prefab)
    {
        if (prefab == null)
            return null;
        Hero hero = prefab.GetComponent<Hero>();
        if (hero == null)
            hero = prefab.AddComponent<Hero>();
        if (prefab.GetComponent<CapsuleCollider>() == null)
        {
            CapsuleCollider capsule = prefab.AddComponent<CapsuleCollider>();
            capsule.center = new Vector3(0f, 1f, 0f);
        }
        if (prefab.GetComponent<Health>() == null)
            prefab.AddComponent<Health>();
        if (prefab.GetComponent<FreeMovementMotor>() == null)
            prefab.AddComponent<FreeMovementMotor>();
        if (prefab.GetComponent<BufferContainer>() == null)
            prefab.AddComponent<BufferContainer>();
        if (prefab.GetComponent<PlayerAttackController>() == null)
            prefab.AddComponent<PlayerAttackController>();
        if (prefab.GetComponent<PlayerMoveController>() == null)
            prefab.AddComponent<PlayerMoveController>();
        if (prefab.transform.Find("Model") == null)
        {
            GameObject model = new GameObject("Model");
            model.transform.parent = prefab.transform;
            model.AddComponent<PlayerAnimation>();
            GameObject tester = new GameObject("PickupTester");
            tester.transform.parent = prefab.transform;
            tester.AddComponent<PickupTester>();
        }
        if (hero.PassiveSkillPrebs == null)
            hero.PassiveSkillPrebs = new GameObject[0];
        if (hero.SkillInfos == null || hero.SkillInfos.Length < 2)
        {
            hero.SkillInfos = new SkillInfo[2];
            for (int i = 0; i < 2; i++)
            {
                SkillInfo info = new SkillInfo();
                info.SkillItemTemplate = Resources.Load<GameObject>("Objects/Skills/Skill_Universal");
                info.ControlType = SkillControlType.SCT_Direction;
                hero.SkillInfos[i] = info;
            }
        }
        return prefab;
    }
}
