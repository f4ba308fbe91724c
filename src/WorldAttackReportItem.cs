using UnityEngine;

/// <summary>A row widget of a screen whose script is not among the sources; only WorldAttackReportItemDelegate (GameEnums.cs) names it.</summary>
public class WorldAttackReportItem : MonoBehaviour
{
}
