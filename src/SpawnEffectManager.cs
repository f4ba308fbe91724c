/*
 * Keeps one scene-wide SpawnEffectManager, created on first access if none exists. It places a
 * pooled appear effect at a unit's position, using the hero or the monster prefab config.
 */
using UnityEngine;

/// <summary>
/// Plays the appear effect where a unit comes into the battle (heroes and monsters have their own).
/// </summary>
public class SpawnEffectManager : MonoBehaviour
{
    private static SpawnEffectManager instance;

    public PrefabCfg heroEffect;
    public PrefabCfg monsterEffect;

    public static SpawnEffectManager Instance
    {
        get
        {
            if (instance == null)
                instance = new GameObject("SpawnEffectManager").AddComponent<SpawnEffectManager>();
            return instance;
        }
    }

    void Awake()
    {
        // An instance placed in the scene claims the static slot on Awake; OnDestroy frees it only
        // while this instance still holds it.
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public void PlayEffect(bool isHero, Transform at)
    {
        PrefabCfg cfg = isHero ? heroEffect : monsterEffect;
        if (cfg == null || at == null)
            return;
        cfg.Init();
        if (cfg.pool == null)
            return;
        GameObject effect = cfg.pool.Alloc();
        if (effect != null)
            effect.transform.position = at.position;
    }
}
