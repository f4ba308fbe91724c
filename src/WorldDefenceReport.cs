using UnityEngine;

/// <summary>
/// Body of the defence tab of WorldReportMessage; the tab shows or hides it.
/// </summary>
public class WorldDefenceReport : MonoBehaviour
{
}
