using UnityEngine;

/// <summary>
/// The floating "+gold +potion +diamond" labels shown over a tile whose resources were collected;
/// they rise and disappear.
/// </summary>
public class TileResCollectAnim : MonoBehaviour
{
    public const float LIFE_TIME = 1.5f;

    public string text;
    private float elapsed;

    public static TileResCollectAnim AddUIAnim(Transform tileTrans, int gold, int potion, int diamond)
    {
        GameObject go = new GameObject("TileResCollectAnim");
        go.transform.parent = tileTrans;
        go.transform.localPosition = Vector3.zero;
        TileResCollectAnim anim = go.AddComponent<TileResCollectAnim>();
        anim.text = string.Format("+{0} +{1} +{2}", gold, potion, diamond);
        return anim;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        transform.localPosition = new Vector3(0f, elapsed, 0f);
        if (elapsed >= LIFE_TIME)
            Destroy(gameObject);
    }
}
