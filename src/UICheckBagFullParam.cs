using System.Collections.Generic;

/// <summary>
/// The bag-full warning: the rewards that would overflow the bag (each with the bag's count) and the
/// callback to run when the player goes on.
/// </summary>
public class UICheckBagFullParam : PopupParam
{
    public List<REWARD_ITEM> items;
    public MenuPopUp.DelegateOKCancelCallBack callback;

    public UICheckBagFullParam(List<REWARD_ITEM> items, MenuPopUp.DelegateOKCancelCallBack callback)
    {
        this.items = items;
        this.callback = callback;
    }
}
