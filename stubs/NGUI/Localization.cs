// Stand-in for NGUI's Localization: the texts come from Resources/Localization.txt, one "key=value" line each
// (blank lines and lines starting with "//" skipped, "\n" in a value is a line break); an unknown key gives
// the key back.
using System.Collections.Generic;
using UnityEngine;

public static class Localization
{
    static Dictionary<string, string> texts;

    public static string Get(string key)
    {
        if (key == null) return null;
        if (texts == null) Load();
        string value;
        return texts.TryGetValue(key, out value) ? value : key;
    }

    public static bool Exists(string key)
    {
        if (texts == null) Load();
        return texts.ContainsKey(key);
    }

    static void Load()
    {
        texts = new Dictionary<string, string>();
        TextAsset asset = Resources.Load<TextAsset>("Localization");
        if (asset == null) return;
        foreach (string raw in asset.text.Split('\n'))
        {
            string line = raw.TrimEnd('\r');
            if (line.Length == 0 || line.StartsWith("//")) continue;
            int eq = line.IndexOf('=');
            if (eq <= 0) continue;
            texts[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
        }
    }
}
