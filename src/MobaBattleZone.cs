using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// An area of the MOBA field (around a tower); counts the living heroes of a side inside it.
/// </summary>
public class MobaBattleZone : MonoBehaviour
{
    public float radius = 10f;

    private List<GameObject> listTempCollide = new List<GameObject>();

    public int getHeroNum(bool isPlayer)
    {
        listTempCollide.Clear();
        int layer = LayerMask.NameToLayer(isPlayer ? "Player" : "Enemies");
        PhysicsUtil.OverlapSphere(transform.position, radius, 1 << layer, listTempCollide);
        int n = 0;
        foreach (GameObject obj in listTempCollide)
        {
            Health h = obj != null ? obj.GetComponent<Health>() : null;
            if (h != null && !h.dead && obj.GetComponent<Hero>() != null)
                n++;
        }
        return n;
    }
}
