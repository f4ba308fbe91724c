using UnityEngine;

/// <summary>
/// What a unit's controllers ask of its motor: a walking direction (scaled by speedCoef), a direction
/// to face, and a fast move (dash, knock-back) with its own speed.
/// </summary>
public class MovementMotor : MonoBehaviour
{
    [HideInInspector]
    public float speedCoef = 1.0f;
    [HideInInspector]
    public Vector3 movementDirection;
    [HideInInspector]
    public Vector3 facingDirection;
    [HideInInspector]
    public Vector3 fastMoveDirection;
    [HideInInspector]
    public float fastMoveSpeed;
}
