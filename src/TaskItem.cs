using UnityEngine;

/// <summary>
/// One row of the task screen: title, description, progress, up to three rewards and the collect
/// button. Collecting pushes GE_COLLECT_TASK_REWARD with the row's task, which the task screen
/// turns into the claim request.
/// </summary>
public class TaskItem : MonoBehaviour
{
    public UILabel lblTitle;
    public UILabel lblDesc;
    public UILabel lblProgress;
    public EquipItem[] rewards;
    public GameObject btnCollect;
    public GameObject objUnfinished;

    private bool isDaily;
    private int taskID;
    private bool canCollect;

    public void ShowAs(RESINFO.NormalTaskData baseData, MAIN_TASK_DATA data)
    {
        isDaily = false;
        taskID = data.m_TaskID;
        Show(baseData.szTitle, baseData.szDescription, (int)data.m_FininshCount, baseData.iFinishConditionPara1,
            new int[] { baseData.iBonusType1, baseData.iBonusID1, baseData.iBonusPara1,
                baseData.iBonusType2, baseData.iBonusID2, baseData.iBonusPara2,
                baseData.iBonusType3, baseData.iBonusID3, baseData.iBonusPara3 });
    }

    /// <summary>
    /// finishCount is the progress of a table daily task, or 1/0 (claimable or not) for the rows
    /// the screen makes for activity points and month cards, whose goal is 1.
    /// </summary>
    public void ShowAs(RESINFO.DailyTaskData data, ushort finishCount)
    {
        isDaily = true;
        taskID = data.iID;
        Show(data.szTitle, data.szDescription, finishCount, data.iFinishCondition1,
            new int[] { data.iBonusType1, data.iBonusID1, data.iBonusPara1,
                data.iBonusType2, data.iBonusID2, data.iBonusPara2,
                data.iBonusType3, data.iBonusID3, data.iBonusPara3 });
    }

    private void Show(byte[] title, byte[] desc, int count, int goal, int[] bonus)
    {
        lblTitle.text = Localization.Get(StringUtility.UTF8BytesToString(ref title));
        lblDesc.text = Localization.Get(StringUtility.UTF8BytesToString(ref desc));
        lblProgress.text = Mathf.Min(count, goal) + "/" + goal;
        canCollect = count >= goal;
        btnCollect.SetActive(canCollect);
        objUnfinished.SetActive(!canCollect);
        ShowRewards(rewards, bonus);
    }

    /// <summary>
    /// Fills the reward slots from (type, id, count) triples; a type of 0 is an empty slot and its
    /// slot is hidden, as are slots beyond three.
    /// </summary>
    public static void ShowRewards(EquipItem[] rewards, int[] bonus)
    {
        for (int i = 0; i < rewards.Length; ++i)
        {
            bool has = i < 3 && bonus[i * 3] != 0;
            if (has)
            {
                rewards[i].initWithRewardData(new REWARD_ITEM(bonus[i * 3], bonus[i * 3 + 1], bonus[i * 3 + 2]));
            }
            rewards[i].gameObject.SetActive(has);
        }
    }

    public void OnCollect()
    {
        if (canCollect)
        {
            Singleton<GMEventSystem>.Instance.PushEvent(GAME_EVENT_ID.GE_COLLECT_TASK_REWARD, new EventTaskParam(isDaily, taskID));
        }
    }
}
