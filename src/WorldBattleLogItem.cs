/*
 * Each row is bound by init to its mailbox popup, one WORLD_BATTLE_LOG group and a list index, and
 * it fills every label and flag from the group's first log. The select mark is stored on the group
 * node, so ForceMark and OnMarkClick change the node and the sprite together. clearRes unbinds the
 * node, and after that the mark, lock and click handlers do nothing. A tap picks the report popup
 * from the first log's type, and remove hands the first log's pool index back to the popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the world battle-log mailbox: a log group (one battle, or the rounds of a throne
/// battle) with its title, time, result, lock and read marks, and in edit mode a select mark.
/// Tapping it opens the report popup that fits the battle type.
/// </summary>
public class WorldBattleLogItem : MonoBehaviour
{
    public UILabel labelTitle;
    public UILabel labelTime;
    public UISprite spriteResult;
    public UISprite spriteLock;
    public UISprite spriteUnread;
    public UISprite spriteMarkBg;
    public UISprite spriteMark;

    private WorldBattleLogPopup m_Popup;
    private WORLD_BATTLE_LOG m_Node;
    /// <summary>
    /// -1 means no list slot is bound; init sets the index and clearIndex resets it.
    /// </summary>
    private int m_Index = -1;

    public int Index
    {
        get { return m_Index; }
    }

    public List<WORLDLOG_INFO> LogInfo
    {
        // This is null after clearRes or before init.
        get { return m_Node != null ? m_Node.m_BaseInfo : null; }
    }

    public void init(WorldBattleLogPopup popup, WORLD_BATTLE_LOG node, int index)
    {
        m_Popup = popup;
        m_Node = node;
        m_Index = index;
        // For example, index 7 gives the name "Log_0007".
        gameObject.name = string.Format("Log_{0:D4}", index);

        // init needs a non-empty group, because all the shown data comes from its first log.
        WORLDLOG_INFO info = node.m_BaseInfo[0];
        labelTitle.text = Localization.Get("UI_TEXT_WORLD_BATTLE_TYPE_" + info.m_Type) + " " + StringUtility.UTF8BytesToString(ref info.m_OpptName);
        // m_Time counts seconds since the Unix epoch in UTC and is shown in local time; for
        // example, 86400 is 1970-01-02 00:00 UTC.
        labelTime.text = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(info.m_Time).ToLocalTime().ToString("yyyy-MM-dd HH:mm");
        // Only a result of 1 shows the win icon; any other value shows lose.
        spriteResult.spriteName = info.m_Result == 1 ? "icon_win" : "icon_lose";
        spriteUnread.gameObject.SetActive(info.m_bRead == 0);
        spriteMark.gameObject.SetActive(node.m_Marked);
        setLockState();
    }

    /// <summary>
    /// Only the node and texts are cleared; the index stays until clearIndex.
    /// </summary>
    public void clearRes()
    {
        m_Node = null;
        labelTitle.text = string.Empty;
        labelTime.text = string.Empty;
    }

    public void clearIndex()
    {
        m_Index = -1;
    }

    public void showMark(bool editing)
    {
        spriteMarkBg.gameObject.SetActive(editing);
    }

    public void ForceMark(bool mark)
    {
        if (m_Node != null)
            m_Node.m_Marked = mark;
        spriteMark.gameObject.SetActive(mark);
    }

    public void OnMarkClick()
    {
        if (m_Node != null)
            ForceMark(!m_Node.m_Marked);
    }

    public void setLockState()
    {
        // The lock icon follows the first log's flag and hides when no node is bound.
        spriteLock.gameObject.SetActive(m_Node != null && m_Node.m_BaseInfo[0].m_bLocked != 0);
    }

    /// <summary>The report was deleted: the mailbox drops this group from its tab and pool.</summary>
    public void remove()
    {
        // This needs a bound node; the popup identifies the group by its first log's pool index.
        m_Popup.removeActiveItem(m_Node.m_BaseInfo[0].m_nPoolIndex);
    }

    public void OnClick()
    {
        if (m_Node == null)
            return;
        WORLDLOG_INFO info = m_Node.m_BaseInfo[0];
        // Only the unread icon is hidden here; the log's m_bRead field is left unchanged.
        spriteUnread.gameObject.SetActive(false);
        switch ((WORLD_BATTLE_TYPE)info.m_Type)
        {
            // The four throne types get the whole group of logs, while the monster type and all
            // other types get only the first log.
            case WORLD_BATTLE_TYPE.WORLD_BATTLE_THRONE_OCCUPY:
            case WORLD_BATTLE_TYPE.WORLD_BATTLE_THRONE_BE_OCCUPY:
            case WORLD_BATTLE_TYPE.WORLD_BATTLE_THRONE_OCCUPY_BRIEF:
            case WORLD_BATTLE_TYPE.WORLD_BATTLE_THRONE_BE_OCCUPY_BRIEF:
                Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldKingBattleTeamPopup);
                // The new popup is fetched as the current one right after showPopup, so this call
                // order must be kept.
                WorldKingBattleTeamPopup kingPopup = Singleton<PopupManager>.Instance.getCurrentPopup() as WorldKingBattleTeamPopup;
                kingPopup.initWithLog(this, m_Node.m_BaseInfo);
                break;
            case WORLD_BATTLE_TYPE.WORLD_BATTLE_MONSTER:
                Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldBattleMonsterPopup);
                WorldBattleMonsterPopup monsterPopup = Singleton<PopupManager>.Instance.getCurrentPopup() as WorldBattleMonsterPopup;
                monsterPopup.initWithLog(this, info);
                break;
            default:
                Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldBattleTeamPopup);
                WorldBattleTeamPopup teamPopup = Singleton<PopupManager>.Instance.getCurrentPopup() as WorldBattleTeamPopup;
                teamPopup.initWithLog(this, info);
                break;
        }
    }
}
