using UnityEngine;

/// <summary>A row widget of a screen whose script is not among the sources; only HundredTowerRewardItemDelegate (GameDefine.cs) names it.</summary>
public class HundredTowerRewardItem : MonoBehaviour
{
}
