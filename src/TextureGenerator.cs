using UnityEngine;

/// <summary>
/// Loads the game's textures from Resources by path.
/// </summary>
public static class TextureGenerator
{
    public static Texture GetTexture(string path)
    {
        Texture tex = Resources.Load<Texture2D>(path);
        if (tex == null)
            Logger.LogError("No texture: " + path);
        return tex;
    }
}
