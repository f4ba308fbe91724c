using UnityEngine;

/// <summary>A row widget of a screen whose script is not among the sources; only WorldMessageDetailItemDelegate (GameEnums.cs) names it.</summary>
public class WorldMessageDetailItem : MonoBehaviour
{
}
