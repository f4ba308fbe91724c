using UnityEngine;

/// <summary>
/// Marks a main-menu building model that shows a lock while its function is locked.
/// </summary>
public class MainMenuBuildingLock : MonoBehaviour
{
}
