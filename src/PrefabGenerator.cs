using UnityEngine;

/// <summary>
/// Gets a prefab from Resources by its path (callers instantiate it, e.g. with NGUITools.AddChild).
/// </summary>
public static class PrefabGenerator
{
    public static GameObject GetPrefab(string path)
    {
        GameObject prefab = Resources.Load(path) as GameObject;
        if (prefab == null)
            Logger.LogError("Can't find prefab: " + path);
        return prefab;
    }
}
