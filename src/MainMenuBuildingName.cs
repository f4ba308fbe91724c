using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The name plate over a main-menu building, under the UI root: the building's name, a lock while
/// its function is locked, and a red dot while one of its notify reasons has something to collect.
/// </summary>
public class MainMenuBuildingName : MonoBehaviour
{
    public UILabel lblName;
    public GameObject objLock;
    public GameObject objNotify;

    static List<MainMenuBuildingName> all = new List<MainMenuBuildingName>();

    BuildingItemObjs building;
    Camera sceneCamera;
    List<RewardNotifyType> notifyTypes = new List<RewardNotifyType>();

    /// <summary>The plate of the building, named "Name_" and the building's name.</summary>
    public static MainMenuBuildingName AddBuildingName(BuildingItemObjs building, Camera sceneCamera, UIRoot root)
    {
        GameObject parent = root != null ? root.gameObject : null;
        GameObject go = NGUITools.AddChild(parent, Resources.Load<GameObject>("GUI/Prefabs/MainMenuBuildingName"));
        go.name = "Name_" + building.itemName;
        MainMenuBuildingName plate = go.GetComponent<MainMenuBuildingName>();
        plate.building = building;
        plate.sceneCamera = sceneCamera;
        return plate;
    }

    public static void RefreshAll()
    {
        all.RemoveAll(p => p == null);
        foreach (MainMenuBuildingName plate in all.ToArray())
            plate.Refresh();
    }

    void Awake() { all.Add(this); }
    void OnDestroy() { all.Remove(this); }

    public void AddNotifyType(RewardNotifyType type)
    {
        if (!notifyTypes.Contains(type))
            notifyTypes.Add(type);
    }

    public void Refresh()
    {
        lblName.text = building.buldingName;
        objLock.SetActive(building.locked);
        bool notify = false;
        foreach (RewardNotifyType type in notifyTypes)
            notify |= Singleton<RewardNotifyManager>.Instance.IsNotify(type);
        objNotify.SetActive(notify && !building.locked);
    }

    /// <summary>Keeps the plate over the building's name point as the scene camera sees it.</summary>
    void LateUpdate()
    {
        if (sceneCamera == null || building.nameItem == null)
            return;
        Vector3 screen = sceneCamera.WorldToScreenPoint(building.nameItem.position);
        transform.localPosition = new Vector3(screen.x - Screen.width * 0.5f, screen.y - Screen.height * 0.5f, 0f);
    }
}
