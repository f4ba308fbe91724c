using UnityEngine;

/// <summary>
/// A floating number (damage, gold) that rises and fades over lifeTime, then returns to its pool.
/// </summary>
public class LabelAnim : MonoBehaviour
{
    public float lifeTime = 1.0f;
    public float riseSpeed = 1.0f;

    private float age;

    public void Reset()
    {
        age = 0f;
    }

    void Update()
    {
        age += Time.deltaTime;
        transform.position += Vector3.up * riseSpeed * Time.deltaTime;
        if (age >= lifeTime)
        {
            ssObjectPool pool = GetComponent<ssObjectPool>();
            if (pool != null)
                pool.Recycle();
        }
    }
}
