using UnityEngine;

/// <summary>
/// Loads a game scene by name (the Loading scene calls it once the curtain is up).
/// </summary>
public static class SceneGenerator
{
    public static void LoadLevel(string sceneName)
    {
        Application.LoadLevel(sceneName);
    }
}
