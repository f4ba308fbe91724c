/*
 * Turns a reward list into one localized message box, with the UI_REWARD_GOT heading and a "name
 * xcount" line for each reward. Confirming the box runs the stored callback with true.
 */
using System.Collections.Generic;

/// <summary>
/// Shows the player the rewards just collected, in a message box listing them; confirming it runs
/// the callback with true.
/// </summary>
public class FetchRewardManager : Singleton<FetchRewardManager>
{
    /// <summary>
    /// Only one pending callback is kept, so a second ShowReward before confirmation replaces the
    /// first.
    /// </summary>
    OkCancelDelegate callback;

    public void ShowReward(List<REWARD_ITEM> items, OkCancelDelegate cb)
    {
        ShowReward(items, cb, DROP_ADDRESS.A_NONE);
    }

    public void ShowReward(List<REWARD_ITEM> items, OkCancelDelegate cb, DROP_ADDRESS address)
    {
        callback = cb;
        List<string> lines = new List<string>();
        foreach (REWARD_ITEM item in items)
            lines.Add(RewardName(item) + " x" + item.m_RewardNum);
        MenuPopUp.Create(MenuPopUp.eStyle.Done, OnConfirm, null,
            Localization.Get("UI_REWARD_GOT") + "\n" + string.Join("\n", lines.ToArray()));
    }

    /// <summary>
    /// A hero name uses a two-digit id key (id 7 gives HeroName_ID_07), and any unlisted type is
    /// read as an item.
    /// </summary>
    static string RewardName(REWARD_ITEM item)
    {
        if (item.m_RewardType == (uint)ENUM_REWARD_TYPE.REWARD_TYPE_HERO)
            return Localization.Get(string.Format("HeroName_ID_{0:D2}", item.m_RewardId));
        if (item.m_RewardType == (uint)ENUM_REWARD_TYPE.REWARD_TYPE_CURRENCY)
            return GameUtil.GetCurrencyNameByType((CURRENCY_TYPE)item.m_RewardId);
        if (item.m_RewardType == (uint)ENUM_REWARD_TYPE.REWARD_TYPE_HEALTH)
            return Localization.Get("UI_TEXT_PHYSICAL");
        return Localization.Get("ItemName_" + item.m_RewardId);
    }

    void OnConfirm()
    {
        // The callback is cleared before it runs, so a callback that opens another reward box
        // keeps its own.
        OkCancelDelegate cb = callback;
        callback = null;
        if (cb != null)
            cb(true);
    }
}
