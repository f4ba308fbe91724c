/*
 * Builds the activity popup's two buttons at init: each child button gets a localized label, and
 * its click opens another popup through PopupManager, either the first-purchase reward popup or
 * the carnival popup with a PopupCarnivalParam.
 */
using UnityEngine;

/// <summary>
/// The events building's popup: a button for each activity, the first-purchase bonus and the
/// carnival.
/// </summary>
public class Activity : PopupBase
{
    public Activity()
        : base(PopupTypes.ePT_Activity)
    {
    }

    public override void init(PopupParam param)
    {
        GameObject btnFirstPurchase = UIMainMenu.Child(gameObject, "BtnFirstPurchase");
        btnFirstPurchase.AddComponent<UILabel>().text = Localization.Get("Activity_FirstPurchase");
        // Assigning onClick with = replaces any earlier handler, so running init again leaves one
        // handler per button.
        UIEventListener.Get(btnFirstPurchase).onClick = delegate { Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_FirstPurchaseReward); };
        GameObject btnCarnival = UIMainMenu.Child(gameObject, "BtnCarnival");
        btnCarnival.AddComponent<UILabel>().text = Localization.Get("Activity_Carnival");
        UIEventListener.Get(btnCarnival).onClick = delegate { OnCarnivalClick(); };
    }

    void OnCarnivalClick()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Carnival, new PopupCarnivalParam(true));
    }
}
