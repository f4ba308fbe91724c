using UnityEngine;

/// <summary>A row widget of a screen whose script is not among the sources; only HeroItemDelegate (GameDefine.cs) names it.</summary>
public class HeroItem : MonoBehaviour
{
}
