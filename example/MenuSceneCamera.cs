// The menu scene's camera (what the MenuScene scene file holds beside the menu, no art): the main camera, 10 units
// before the town, which the buildings' name plates follow and a drag turns (MenuSceneCameraMove, up to 30 degrees
// either way); and the hero preview's pivot "Pivot0", without which the camera script turns nothing.
using UnityEngine;

class MenuSceneCamera : MonoBehaviour
{
    void Awake()
    {
        gameObject.tag = "MainCamera";
        gameObject.AddComponent<Camera>();
        transform.localPosition = new Vector3(0f, 0f, -10f);
        MenuSceneCameraMove move = gameObject.AddComponent<MenuSceneCameraMove>();
        move.minRotate = -30f;
        move.maxRotate = 30f;
        new GameObject("Pivot0");
    }
}
