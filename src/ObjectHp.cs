/*
 * A bar parented to the world's HP container keeps a reference to its unit. Every frame it
 * recomputes ratio as health over maxHealth and hides itself once the unit's Health reports dead.
 */
using UnityEngine;

/// <summary>
/// The health bar over a unit, taken from the world's HP container pool; it follows its unit's health.
/// </summary>
public class ObjectHp : MonoBehaviour
{
    [HideInInspector]
    public GameObject owner;
    [HideInInspector]
    public float ratio = 1f;

    public static ObjectHp AddUIHP(GameObject obj)
    {
        if (obj == null)
            return null;
        GameObject bar = new GameObject("HP_" + obj.name);
        if (ssGameWorld.Instance != null && ssGameWorld.Instance.GameHpContainer != null)
            bar.transform.parent = ssGameWorld.Instance.GameHpContainer.transform;
        ObjectHp hp = bar.AddComponent<ObjectHp>();
        hp.OnAlloc(obj);
        return hp;
    }

    public void OnAlloc(GameObject obj)
    {
        owner = obj;
        ratio = 1f;
    }

    public void Reset(GameObject obj)
    {
        owner = null;
    }

    void Update()
    {
        if (owner == null)
            return;
        Health health = owner.GetComponent<Health>();
        // A zero maxHealth keeps the last ratio rather than dividing by zero; 30 of 120 health
        // gives 0.25.
        if (health != null && health.maxHealth > 0f)
            ratio = health.health / health.maxHealth;
        // Deactivating the bar also stops its own Update, so nothing in this class shows it again.
        gameObject.SetActive(!(health != null && health.dead));
    }
}
