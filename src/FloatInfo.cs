using UnityEngine;

/// <summary>
/// A kick that throws a unit up, pushed along pushDir.
/// </summary>
public class FloatInfo
{
    public Vector3 pushDir;
}
