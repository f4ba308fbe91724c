/*
 * Lists each round of a king battle as a row built from a prefab under a grid. The logs come from
 * initWithLogs, which must be called before Start runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldKingBattleDetailPopup : PopupBase {
    public UIScrollView scrollView;
    public UIGrid grid;
    public GameObject objRoundInfoPrefab;

    List<WORLDLOG_INFO> m_LogInfos;

    WorldKingBattleDetailPopup()
        : base(PopupTypes.ePT_WorldKingBattleDetail)
    {

    }

    public void initWithLogs(List<WORLDLOG_INFO> logInfos) {
        m_LogInfos = logInfos;
    }

    void Start() {
        if (null == m_LogInfos) {
            return;
        }
        // Stops before the last entry, so N logs give N-1 rounds; the team popup reads that last
        // entry as the team summary.
        for (int i = 0; i < m_LogInfos.Count-1; i++) {
            WORLDLOG_INFO info = m_LogInfos[i];
            GameObject obj = NGUITools.AddChild(grid.gameObject, objRoundInfoPrefab);
            obj.SetActive(true);
            KingBattleRoundInfo infoComponent = obj.GetComponent<KingBattleRoundInfo>();
            infoComponent.ShowAs(info, i);
        }
        grid.Reposition();
        scrollView.ResetPosition();
    }

    protected new void Update()
    {
        base.Update();
    }
}
