/*
 * Report popup with three tabs (defence, attack and message), each backed by a prefab view. Start
 * instantiates the three views under content and hides them. OnTabClicked infers the chosen tab
 * from which tab object is active and shows only that view. Refresh re-runs the same check.
 */
using UnityEngine;

public class WorldReportMessage : PopupBase
{
    public GameObject defencePrefab;
    public GameObject attackPrefab;
    public GameObject messagePrefab;

    public GameObject tabDefence;
    public GameObject tabAttack;
    public GameObject tabMessage;

    public GameObject content;

    enum TabType
    {
        eNone,
        eDefence,
        eAttack,
        eMessage,
    }

    /// <summary>
    /// Starts as eNone, so the first active tab that is found always counts as a change and gets
    /// its view shown.
    /// </summary>
    TabType curTab = TabType.eNone;


    WorldAttackReport attackReport;
    WorldDefenceReport defenceReport;
    WorldMessage message;

    public WorldReportMessage()
        : base(PopupTypes.ePT_WorldReportMessage)
    {

    }

    public override void init(PopupParam param)
    {

    }

    void Awake()
    {

    }


    public void Start()
    {
        // OnTabClicked dereferences these three view fields, so it needs Start to have run first.
        GameObject go = NGUITools.AddChild(content, attackPrefab);
        attackReport = go.GetComponent<WorldAttackReport>();
        attackReport.gameObject.SetActive(false);

        go = NGUITools.AddChild(content, defencePrefab);
        defenceReport = go.GetComponent<WorldDefenceReport>();
        defenceReport.gameObject.SetActive(false);

        go = NGUITools.AddChild(content, messagePrefab);
        message = go.GetComponent<WorldMessage>();
        message.gameObject.SetActive(false);
    }

    void Update()
    {
        base.Update();
    }

    public void Refresh()
    {
        OnTabClicked();

    }


    /// <summary>
    /// Handles tab button click event.
    /// </summary>
    public void OnTabClicked()
    {
        TabType tab = TabType.eNone;
        // When several tab objects are active, defence wins over attack and attack wins over
        // message.
        if (tabDefence.activeSelf)
        {
            tab = TabType.eDefence;
        }
        else if (tabAttack.activeSelf)
        {
            tab = TabType.eAttack;
        }
        else if (tabMessage.activeSelf)
        {
            tab = TabType.eMessage;
        }

        // Clicking the tab that is already current does nothing, so the views are not toggled
        // again.
        if (tab != curTab)
        {
            // When no tab object is active, the view that was showing stays visible and curTab is
            // left unchanged.
            if (tab != TabType.eNone)
            {
                attackReport.gameObject.SetActive(false);
                defenceReport.gameObject.SetActive(false);
                message.gameObject.SetActive(false);

                switch (tab)
                {
                    case TabType.eAttack:
                        attackReport.gameObject.SetActive(true); break;
                    case TabType.eDefence:
                        defenceReport.gameObject.SetActive(true); break;
                    case TabType.eMessage:
                        message.gameObject.SetActive(true); break;
                }

                curTab = tab;
            }
        }
    }

    /// <summary>
    /// Handles close button click event.
    /// </summary>
    public void OnBack()
    {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }
}
