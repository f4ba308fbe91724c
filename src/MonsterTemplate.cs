using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Monster prefabs come without their art data (the engine stand-in gives blank placeholders), so the
/// prefab of a monster resource is assembled here once, as its prefab holds it: the body (collider,
/// health, buffers, motor) and the brain child with the AI, its state controllers and the animation.
/// The template is kept inactive across scene loads and is what gets instantiated.
/// </summary>
public static class MonsterTemplate
{
    private static Dictionary<int, GameObject> templates = new Dictionary<int, GameObject>();

    public static GameObject Prepare(int resId)
    {
        GameObject root;
        if (templates.TryGetValue(resId, out root) && root != null)
            return root;
        root = new GameObject("Monster_" + resId);
        root.SetActive(false);
        Object.DontDestroyOnLoad(root);
        root.layer = LayerMask.NameToLayer("Enemies");
        root.AddComponent<CapsuleCollider>().center = new Vector3(0f, 1f, 0f);
        root.AddComponent<Health>();
        root.AddComponent<BufferContainer>();
        FreeMovementMotor motor = root.AddComponent<FreeMovementMotor>();
        GameObject brain = new GameObject("AI");
        brain.transform.parent = root.transform;
        AI ai = brain.AddComponent<AI>();
        ai.motor = motor;
        ai.attackMoveController = brain.AddComponent<MonsterAttackMoveController>();
        ai.hurtMoveController = brain.AddComponent<MonsterHurtMoveController>();
        ai.stunMoveController = brain.AddComponent<MonsterStunMoveController>();
        ai.floatMoveController = brain.AddComponent<MonsterFloatMoveController>();
        ai.controlledMoveController = brain.AddComponent<MonsterControlledMoveController>();
        ai.dieMoveController = brain.AddComponent<MonsterDieMoveController>();
        brain.AddComponent<MonsterAnimation>();
        templates[resId] = root;
        return root;
    }
}
