using System.Collections.Generic;

/// <summary>
/// The red dots of the menus: which reasons (RewardNotifyType) have something to collect, which newly
/// unlocked functions the player has not looked at yet, and the carnival tasks whose reward waits.
/// </summary>
public class RewardNotifyManager : Singleton<RewardNotifyManager>
{
    HashSet<RewardNotifyType> notifies = new HashSet<RewardNotifyType>();
    HashSet<GAME_FUNCTION_TYPE> newFunctions = new HashSet<GAME_FUNCTION_TYPE>();

    public bool IsNotify(RewardNotifyType type)
    {
        return notifies.Contains(type);
    }

    public void SetNotify(RewardNotifyType type, bool notify)
    {
        if (notify)
            notifies.Add(type);
        else
            notifies.Remove(type);
    }

    /// <summary>Marks the function as newly unlocked (notify) or as seen.</summary>
    public void NotifyUnlockedFunction(GAME_FUNCTION_TYPE type, bool notify)
    {
        if (notify)
            newFunctions.Add(type);
        else
            newFunctions.Remove(type);
    }

    public bool IsNewFunction(GAME_FUNCTION_TYPE type)
    {
        return newFunctions.Contains(type);
    }

    /// <summary>True when a carnival task of the tab is finished and its reward not yet taken.</summary>
    public bool HasUnfetchedCarnivalReward(int carnivalType, int subType)
    {
        TaskProfile taskProfile = Singleton<PlayerProfile>.Instance.getTaskProfile();
        List<RESINFO.FreshmanCarnival> tasks = Singleton<ProfileHelper>.Instance.getFreshmanCarnivalDataArray(carnivalType, subType);
        foreach (RESINFO.FreshmanCarnival task in tasks)
        {
            FIESTA_TASK_DATA data = taskProfile.GetFiestaTask((ushort)task.iTaskID);
            if (data != null && !data.IsRewarded() && data.m_FininshCount >= data.m_baseData.iFinishConditionPara1)
                return true;
        }
        return false;
    }

    /// <summary>The bag changed: the building name badges are refreshed.</summary>
    public void OnTtemCountChange()
    {
        MainMenuBuildingName.RefreshAll();
    }
}
