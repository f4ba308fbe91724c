using System;

/// <summary>
/// The dialogue a tutorial step shows before its texts or hint (GuideStep.dialogueCon).
/// </summary>
[Serializable]
public class DialogueContext
{
    public Dialogue[] dialogues;
}
