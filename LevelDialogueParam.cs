using System.Collections.Generic;

/// <summary>
/// Parameter of the level dialogue popup (ePT_LevelDialogue): the lines to show, given as an array
/// or a list, what runs when the last line is closed, and whether the lines are a tutorial's.
/// </summary>
public class LevelDialogueParam : PopupParam
{
    public List<Dialogue> dialogues = new List<Dialogue>();
    public GuideDelegate onEnd;
    public bool isGuide;

    public LevelDialogueParam(Dialogue[] dialogueArray, List<Dialogue> dialogueList, GuideDelegate onEnd, bool isGuide)
    {
        if (dialogueArray != null)
            dialogues.AddRange(dialogueArray);
        if (dialogueList != null)
            dialogues.AddRange(dialogueList);
        this.onEnd = onEnd;
        this.isGuide = isGuide;
    }
}
