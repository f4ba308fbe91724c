using UnityEngine;

/// <summary>
/// Body of the message tab of WorldReportMessage; the tab shows or hides it.
/// </summary>
public class WorldMessage : MonoBehaviour
{
}
