using UnityEngine;

/// <summary>
/// Axis-aligned box of the Dbvt tree (Bullet's btDbvtAabbMm): mi is the lowest corner, mx the highest.
/// </summary>
public class DbvtAabbMm
{
    public Vector3 mi = Vector3.zero;
    public Vector3 mx = Vector3.zero;

    public static DbvtAabbMm FromMM(Vector3 min, Vector3 max)
    {
        DbvtAabbMm box = new DbvtAabbMm();
        box.mi = min;
        box.mx = max;
        return box;
    }

    public Vector3 Center()
    {
        return (mi + mx) * 0.5f;
    }

    public Vector3 Lengths()
    {
        return mx - mi;
    }

    /// <summary>
    /// True when a lies wholly inside this box (touching faces count as inside).
    /// </summary>
    public bool Contain(DbvtAabbMm a)
    {
        return (mi.x <= a.mi.x) && (mi.y <= a.mi.y) && (mi.z <= a.mi.z) &&
            (mx.x >= a.mx.x) && (mx.y >= a.mx.y) && (mx.z >= a.mx.z);
    }

    public DbvtAabbMm Clone()
    {
        return FromMM(mi, mx);
    }
}
