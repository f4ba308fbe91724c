using UnityEngine;

/// <summary>
/// One task row of the carnival popup: title, description, progress, rewards and the claim button.
/// Claiming pushes GE_COLLECT_CARNIVAL_REWARD with the task id, which the popup sends to the server.
/// </summary>
public class CarnivalItem : MonoBehaviour
{
    public UILabel lblTitle;
    public UILabel lblDesc;
    public UILabel lblProgress;
    public EquipItem[] rewards;
    public GameObject btnCollect;
    public GameObject objRewarded;

    private int taskID;
    private bool canCollect;

    public void ShowAs(RESINFO.FreshmanCarnival taskData, FIESTA_TASK_DATA data)
    {
        taskID = data.m_TaskID;
        lblTitle.text = Localization.Get(StringUtility.UTF8BytesToString(ref taskData.szTitle));
        lblDesc.text = Localization.Get(StringUtility.UTF8BytesToString(ref taskData.szDescription));
        int goal = taskData.iFinishConditionPara1;
        lblProgress.text = Mathf.Min((int)data.m_FininshCount, goal) + "/" + goal;
        bool rewarded = data.IsRewarded();
        canCollect = !rewarded && data.m_FininshCount >= goal;
        btnCollect.SetActive(canCollect);
        objRewarded.SetActive(rewarded);

        int[] bonus = { taskData.iBonusType1, taskData.iBonusID1, taskData.iBonusPara1,
            taskData.iBonusType2, taskData.iBonusID2, taskData.iBonusPara2,
            taskData.iBonusType3, taskData.iBonusID3, taskData.iBonusPara3 };
        TaskItem.ShowRewards(rewards, bonus);
    }

    public void OnCollect()
    {
        if (canCollect)
        {
            Singleton<GMEventSystem>.Instance.PushEvent(GAME_EVENT_ID.GE_COLLECT_CARNIVAL_REWARD, new EventCarnivalParam(taskID));
        }
    }
}
