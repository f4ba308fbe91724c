using UnityEngine;

/// <summary>
/// The arrow at the screen edge that points from the camera's focus toward a place off screen
/// (the player's castle on the world map).
/// </summary>
public class LevelGuide : MonoBehaviour
{
    public GameObject arrow;
    // 屏幕可见范围（世界坐标的一半宽高）
    public float viewHalfWidth = 12f;
    public float viewHalfHeight = 7f;

    public bool CheckInArea(Vector3 target)
    {
        Vector3 cam = WorldMapHex.Instance.getCameraWorldPos();
        return Mathf.Abs(target.x - cam.x) <= viewHalfWidth && Mathf.Abs(target.z - cam.z) <= viewHalfHeight;
    }

    public void SetGuide(bool show)
    {
        arrow.SetActive(show);
    }

    public void UpdateGuide(Vector3 cam, Vector3 target)
    {
        float angle = Mathf.Atan2(target.z - cam.z, target.x - cam.x) * Mathf.Rad2Deg;
        arrow.transform.localRotation = Quaternion.Euler(0f, 0f, angle);
    }
}
