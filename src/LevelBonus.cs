using UnityEngine;

/// <summary>A row widget of a screen whose script is not among the sources; only LevelBonusClickDelegate (GameDefine.cs) names it.</summary>
public class LevelBonus : MonoBehaviour
{
}
