using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level dialogue popup (ePT_LevelDialogue): shows the lines of its LevelDialogueParam one at a
/// time (callers localize them first); each tap shows the next line, and after the last one the
/// popup closes and runs the param's onEnd. The battle waits while it shows and goes on (time too,
/// which a tutorial's mask may have stopped) once it closes.
/// </summary>
public class LevelDialogue : PopupBase
{
    public UILabel labelContext;

    private List<Dialogue> dialogues = new List<Dialogue>();
    private GuideDelegate onEnd;
    private int currentIndex;

    public LevelDialogue() : base(PopupTypes.ePT_LevelDialogue)
    {
    }

    public override void init(PopupParam param)
    {
        LevelDialogueParam dialogueParam = param as LevelDialogueParam;
        if (dialogueParam != null)
        {
            dialogues = dialogueParam.dialogues;
            onEnd = dialogueParam.onEnd;
        }
        currentIndex = 0;
        Singleton<GamePauseManager>.Instance.PauseLogic();
        ShowCurrent();
    }

    private void ShowCurrent()
    {
        if (currentIndex < dialogues.Count)
            labelContext.text = dialogues[currentIndex].context;
        else
            Finish();
    }

    /// <summary>A tap on the dialogue.</summary>
    void OnClick()
    {
        currentIndex++;
        ShowCurrent();
    }

    private void Finish()
    {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
        Singleton<GamePauseManager>.Instance.Continue();
        if (onEnd != null)
            onEnd();
    }
}
