using UnityEngine;

/// <summary>
/// One group of a spawn zone: the objects (monsters) it brings out.
/// </summary>
public class SpawnerList : MonoBehaviour
{
    public GameObject[] objectsToSpawn = new GameObject[0];
}
