using UnityEngine;

/// <summary>
/// The events building's popup: a button for each activity, the first-purchase bonus and the
/// carnival. The carnival prefab gets its day and sub tabs here, one for each day and sub type of
/// the carnival table, with the parts the carnival looks up by name.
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
        UIEventListener.Get(btnFirstPurchase).onClick = delegate { Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_FirstPurchaseReward); };
        GameObject btnCarnival = UIMainMenu.Child(gameObject, "BtnCarnival");
        btnCarnival.AddComponent<UILabel>().text = Localization.Get("Activity_Carnival");
        UIEventListener.Get(btnCarnival).onClick = delegate { OnCarnivalClick(); };
    }

    void OnCarnivalClick()
    {
        Carnival carnival = Resources.Load<Carnival>("GUI/Popups/" + PopupManager.GetPrefabName(PopupTypes.ePT_Carnival));
        if (carnival.typeTabs.Length == 0)
        {
            ProfileHelper tables = Singleton<ProfileHelper>.Instance;
            int days = 0;
            while (tables.getFreshmanCarnivalDataArray(days + 1, 0).Count > 0)
                days++;
            int subTypes = 0;
            while (tables.getFreshmanCarnivalDataArray(1, subTypes + 1).Count > 0)
                subTypes++;
            carnival.typeTabs = CarnivalTabs(carnival.gameObject, "Day", days);
            carnival.subTypeTabs = CarnivalTabs(carnival.gameObject, "Sub", subTypes);
        }
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_Carnival, new PopupCarnivalParam(true));
    }

    static GameObject[] CarnivalTabs(GameObject carnival, string name, int count)
    {
        GameObject[] tabs = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            GameObject tab = UIMainMenu.Child(carnival, name + (i + 1));
            tab.AddComponent<UIToggle>();
            UIMainMenu.Child(UIMainMenu.Child(tab, "SpriteSel"), "Label").AddComponent<UILabel>();
            UIMainMenu.Child(tab, "RewardNotifier");
            UIMainMenu.Child(tab, "Label").AddComponent<UILabel>();
            UIMainMenu.Child(tab, "lock");
            tabs[i] = tab;
        }
        return tabs;
    }
}
