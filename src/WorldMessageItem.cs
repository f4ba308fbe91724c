using UnityEngine;

/// <summary>A row widget of a screen whose script is not among the sources; only WorldMessageItemDelegate (GameEnums.cs) names it.</summary>
public class WorldMessageItem : MonoBehaviour
{
}
