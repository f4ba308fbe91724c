/*
 * A singleton that holds a current guide phase; its constructor, TriggerPhase and Update contain
 * no actions.
 */
using UnityEngine;

public class GuideManager : Singleton<GuideManager>
{
    private GuidePhase currentPhase;

    public GuideManager()
    {
    }

    public void TriggerPhase(int phaseIndex)
    {
    }

    public void Update()
    {
        if (currentPhase != null)
        {
        }
    }
}
