using UnityEngine;

/// <summary>
/// The game's extension methods on Unity and NGUI objects.
/// </summary>
public static class ExtensionMethods
{
    /// <summary>The object's path from its scene root, "Root/Child/Name".</summary>
    public static string GetScenePath(this Transform trans)
    {
        string path = trans.name;
        for (Transform t = trans.parent; t != null; t = t.parent)
            path = t.name + "/" + path;
        return path;
    }

    /// <summary>The first descendant (depth first) with this name, or null; no name (an unset socket)
    /// is the object itself, as Transform.Find("") is.</summary>
    public static Transform Search(this Transform trans, string name)
    {
        if (string.IsNullOrEmpty(name) || trans.name == name)
            return trans;
        for (int i = 0; i < trans.childCount; i++)
        {
            Transform found = trans.GetChild(i).Search(name);
            if (found != null)
                return found;
        }
        return null;
    }

    /// <summary>Turns the button on or off: its taps and its normal or disabled look.</summary>
    public static void SetEnable<T>(this T button, bool enable) where T : UIButton
    {
        button.isEnabled = enable;
    }
}
