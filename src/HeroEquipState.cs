using UnityEngine;

/// <summary>A row widget of a screen whose script is not among the sources; only EquipPressDelegate (DataCommon.cs) names it.</summary>
public class HeroEquipState : MonoBehaviour
{
}
