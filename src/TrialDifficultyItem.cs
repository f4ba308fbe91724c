using UnityEngine;

/// <summary>A row widget of a screen whose script is not among the sources; only TrialDifficultyItemDelegate (GameEnums.cs) names it.</summary>
public class TrialDifficultyItem : MonoBehaviour
{
}
