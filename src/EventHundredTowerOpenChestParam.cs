using System.Collections.Generic;

/// <summary>
/// Event parameter of GE_HUNDRED_TOWER_OPENCHEST: the rewards of the opened floor chest.
/// </summary>
public class EventHundredTowerOpenChestParam : EventParam
{
    public List<REWARD_ITEM> rewardItems;

    public EventHundredTowerOpenChestParam(List<REWARD_ITEM> rewardItems)
    {
        this.rewardItems = rewardItems;
    }
}
