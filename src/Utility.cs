using System.IO;
using UnityEngine;

/// <summary>
/// Small files the client keeps for itself under Application.persistentDataPath/&lt;dir&gt;/&lt;name&gt;.
/// </summary>
public static class Utility
{
    /// <summary>The file's bytes, or null when it does not exist yet.</summary>
    public static byte[] ReadFile(string dir, string name)
    {
        string path = Path.Combine(Path.Combine(Application.persistentDataPath, dir), name);
        if (!File.Exists(path))
            return null;
        return File.ReadAllBytes(path);
    }

    public static void SaveFile(string dir, string name, byte[] data)
    {
        string folder = Path.Combine(Application.persistentDataPath, dir);
        Directory.CreateDirectory(folder);
        File.WriteAllBytes(Path.Combine(folder, name), data);
    }
}
