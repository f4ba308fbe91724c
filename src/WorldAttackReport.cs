using UnityEngine;

/// <summary>
/// Body of the attack tab of WorldReportMessage; the tab shows or hides it.
/// </summary>
public class WorldAttackReport : MonoBehaviour
{
}
