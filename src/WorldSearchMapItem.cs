/*
 * Component holding map x and y values, both defaulting to -1000.
 */
using UnityEngine;

public class WorldSearchMapItem : MonoBehaviour
{
    public int x = -1000, y = -1000;
}
