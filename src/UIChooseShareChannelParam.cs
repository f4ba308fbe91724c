using System.Collections.Generic;

/// <summary>
/// What a share shows (the rewards as received and the currency paid) and what runs once it has
/// been shared.
/// </summary>
public class UIChooseShareChannelParam : PopupParam
{
    public List<REWARD_ITEM> rewards;
    public CURRENCY_TYPE currencyType;
    public ShareFinishDelegate onShared;

    public UIChooseShareChannelParam(List<REWARD_ITEM> items, CURRENCY_TYPE currency, ShareFinishDelegate dlg)
    {
        rewards = items;
        currencyType = currency;
        onShared = dlg;
    }
}
