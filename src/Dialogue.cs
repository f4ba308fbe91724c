using System;

/// <summary>
/// One line of a level dialogue, set in the inspector of the tutorial scenes: its text (a
/// Localization key, localized by the scene before it is shown).
/// </summary>
[Serializable]
public class Dialogue
{
    public string context;
}
