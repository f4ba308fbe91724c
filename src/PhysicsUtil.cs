/*
 * Finds objects near a sphere in two passes. A broadphase query on the sphere's bounding cube
 * comes first, then a distance test per collider removes entries whose sphere or capsule collider
 * lies out of reach. Results go into the caller's list, which the second pass edits in place.
 */
using UnityEngine;
using System.Collections.Generic;

public static class PhysicsUtil
{  
    /// <summary>
    /// If the world has no broadphase, the list is left as it is.
    /// </summary>
    public static void OverlapSphere(Vector3 position, float radius, int layer, List<GameObject> objList)
    {
        if (ssGameWorld.Instance.dbvtBroadphase == null)
            return;

        Vector3 _min = position - new Vector3(radius, radius, radius);
        Vector3 _max = position + new Vector3(radius, radius, radius);
        ssGameWorld.Instance.dbvtBroadphase.aabbTest(_min, _max, layer, objList);

        // i is the list length taken at the start, so it includes anything already in objList.
        // Each removal lowers both j and i, so the element shifted into slot j is tested next.
        // Objects with no sphere or capsule collider stay in the list.
        for (int i = objList.Count, j = 0; j < i; j++)
        {
            GameObject obj = objList[j];
            if (obj == null)
                continue;

            Collider col = obj.GetComponent<Collider>();
            if (col is SphereCollider)
            {
                SphereCollider sc = col as SphereCollider;
                // The collider's world center is its local center added to the object's position.
                Vector3 cPos = sc.center + obj.transform.position;
                Vector3 dis = cPos - position;
                if (dis.magnitude > sc.radius + radius)
                {
                    objList.RemoveAt(j);
                    j--;
                    i--;
                }
            }
            else if (col is CapsuleCollider)
            {
                // The capsule is treated as upright, and hDis is the height of its center above
                // the query point. Objects farther away vertically than half the height plus the
                // query radius are dropped first.
                CapsuleCollider cc = col as CapsuleCollider;
                Vector3 cPos = cc.center + obj.transform.position;
                float hDis = cPos.y - position.y;
                if (Mathf.Abs(hDis) > cc.height / 2 + radius)
                {
                    objList.RemoveAt(j);
                    j--;
                    i--;
                }
                else
                {
                    // When the query point is below the shaft, the test uses the lower end sphere,
                    // whose center sits height/2 - radius below cPos. With height 2, radius 0.5,
                    // query radius 1 and hDis 1.5 straight below, that center is 1.0 above the
                    // point, and since 1.0² ≤ 1.5² the object stays.
                    if (hDis > cc.height / 2)
                    {
                        Vector3 offset1 = new Vector3(0, cc.height / 2 - cc.radius, 0);
                        Vector3 dis = cPos - offset1 - position;
                        if (dis.sqrMagnitude > (cc.radius + radius) * (cc.radius + radius))
                        {
                            objList.RemoveAt(j);
                            j--;
                            i--;
                        }
                    }
                    else if (hDis < -(cc.height / 2))
                    {
                        // When the query point is above the shaft, the same test uses the upper
                        // end sphere.
                        Vector3 offset1 = new Vector3(0, cc.height / 2 - cc.radius, 0);
                        Vector3 dis = cPos + offset1 - position;
                        if (dis.sqrMagnitude > (cc.radius + radius) * (cc.radius + radius))
                        {
                            objList.RemoveAt(j);
                            j--;
                            i--;
                        }
                    }
                    else
                    {
                        // Beside the shaft, only the horizontal distance is compared against the
                        // summed radii.
                        Vector3 dis = (cPos - position);
                        dis.y = 0;
                        if (dis.sqrMagnitude > (cc.radius + radius) * (cc.radius + radius))
                        {
                            objList.RemoveAt(j);
                            j--;
                            i--;
                        }
                    }
                }
            }
        }
    }
}
