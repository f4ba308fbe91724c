using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A lane between two bases: its waypoints from the player's base to the enemy's. A side's value is
/// how far its front line (its unit furthest along the lane) has pushed, 0 at its own base to 1 at the
/// other's.
/// </summary>
public class MobaLane : MonoBehaviour
{
    public Transform[] wayPoints;

    Vector3 LaneStart(bool isPlayer)
    {
        return isPlayer ? wayPoints[0].position : wayPoints[wayPoints.Length - 1].position;
    }

    Vector3 LaneEnd(bool isPlayer)
    {
        return isPlayer ? wayPoints[wayPoints.Length - 1].position : wayPoints[0].position;
    }

    List<GameObject> Units(bool isPlayer)
    {
        List<GameObject> units = new List<GameObject>();
        int layer = LayerMask.NameToLayer(isPlayer ? "Player" : "Enemies");
        Vector3 a = wayPoints[0].position, b = wayPoints[wayPoints.Length - 1].position;
        float radius = (b - a).magnitude * 0.5f + 5f;
        PhysicsUtil.OverlapSphere((a + b) * 0.5f, radius, 1 << layer, units);
        return units;
    }

    public float GetValueWithCamp(bool isPlayer)
    {
        if (wayPoints == null || wayPoints.Length < 2)
            return 0f;
        Vector3 s = LaneStart(isPlayer), e = LaneEnd(isPlayer);
        float len = (e - s).magnitude;
        if (len <= 0f)
            return 0f;
        float best = 0f;
        foreach (GameObject unit in Units(isPlayer))
        {
            Health h = unit.GetComponent<Health>();
            if (h == null || h.dead)
                continue;
            float t = Vector3.Dot(unit.transform.position - s, (e - s) / len) / len;
            best = Mathf.Max(best, Mathf.Clamp01(t));
        }
        return best;
    }

    public Vector3 getFrontLinePos(bool isPlayer)
    {
        if (wayPoints == null || wayPoints.Length < 2)
            return transform.position;
        Vector3 s = LaneStart(isPlayer), e = LaneEnd(isPlayer);
        return Vector3.Lerp(s, e, GetValueWithCamp(isPlayer));
    }
}
