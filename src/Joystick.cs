using UnityEngine;

/// <summary>
/// The on-screen move stick: a touch that starts on the left half of the screen drags it; position is
/// the drag from the touch's start over dragRadius pixels, clamped to the unit circle (zero when
/// released). lastFingerId is the finger holding it (-1 when none).
/// </summary>
public class Joystick : MonoBehaviour
{
    public float dragRadius = 100f;

    [HideInInspector]
    public Vector2 position;
    [HideInInspector]
    public int lastFingerId = -1;

    private Vector2 touchStart;

    void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (lastFingerId == -1 && touch.phase == TouchPhase.Began && touch.position.x < Screen.width * 0.5f)
            {
                lastFingerId = touch.fingerId;
                touchStart = touch.position;
            }
            if (touch.fingerId != lastFingerId)
                continue;
            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            {
                lastFingerId = -1;
                position = Vector2.zero;
            }
            else
            {
                Vector2 drag = (touch.position - touchStart) / dragRadius;
                position = drag.magnitude > 1f ? drag.normalized : drag;
            }
        }
    }
}
