using UnityEngine;

/// <summary>
/// Weights for scoring an enemy as a target (ssGameWorld.getHighestWeightEnemy); one set per unit kind
/// (pawn or hero) and range (short or long), loaded from Resources/Battle.
/// </summary>
public class MobaAITargetWeight : MonoBehaviour
{
    public float distanceWeight = 10f;
    public float heroWight = 5f;
    public float pawnWight = 3f;
    public float buildingWeight = 1f;
    public float orientationWeight = 1f;
    public float previousWeight = 4f;
    public float fightBackWeight = 6f;
    public float hpInjuryWeight = 2f;
}
