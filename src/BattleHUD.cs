using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The battle HUD: the attack and skill buttons (their handlers send battle commands; the game world
/// echoes them back through Process*), the hero portraits, the joystick, and the gold and items gained.
/// </summary>
public class BattleHUD : SkillButtonsUI
{
    public BattleHeroHead[] heroHead = new BattleHeroHead[0];
    public BattleHeadMgr battleHeadMgr;
    public BattleHeroHead bossHead;
    public GameObject autoSkillBtn;
    public UILabel goldLabel;
    public UILabel itemLabel;

    [HideInInspector]
    public int gold;
    [HideInInspector]
    public int itemCount;

    public void EnableJoystick(bool enable)
    {
        Joystick joystick = ssGameWorld.Instance != null ? ssGameWorld.Instance.GetJoystick() : null;
        if (joystick != null)
            joystick.gameObject.SetActive(enable);
    }

    public void ShowSkillBtn(bool show)
    {
        if (skill0Btn != null)
            skill0Btn.gameObject.SetActive(show);
        if (skill1Btn != null)
            skill1Btn.gameObject.SetActive(show);
    }

    public void ShowAutoSkillBtn(bool show)
    {
        if (autoSkillBtn != null)
            autoSkillBtn.SetActive(show);
    }

    /// <summary>
    /// The manual-skill toggle: the heroes' main skills are left to the player or to their AI.
    /// </summary>
    public void OnSkillManualClick()
    {
        if (ssGameWorld.Instance != null)
            ssGameWorld.Instance.ChangeSkillManualMode();
    }

    // Button handlers (what the HUD prefab's buttons call on press and release).
    public void OnAttackPress()
    {
        Commands.SendCommandPrepareSkill(0, -1);
    }

    public void OnAttackRelease()
    {
        Commands.SendCommandStartAttack(0, -1);
    }

    public void OnSkill0Press()
    {
        Commands.SendCommandPrepareSkill(0, 0);
    }

    public void OnSkill0Release()
    {
        SendSkill(0, skill0Btn);
    }

    public void OnSkill1Press()
    {
        Commands.SendCommandPrepareSkill(0, 1);
    }

    public void OnSkill1Release()
    {
        SendSkill(1, skill1Btn);
    }

    public void OnUltimate()
    {
        Commands.SendCommandStartSkill(0, 2, 0, 0, 0);
    }

    /// <summary>The pause button: the pause menu, whose exit gives the battle up as lost.</summary>
    public void OnPauseClick()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_BattlePause, new BattlePauseMenuParam(GiveUp, null));
    }

    static void GiveUp()
    {
        // A blood battle's pause menu stays open for its exit; the battle is left, so it closes.
        if (Singleton<PopupManager>.Instance.getCurrentPopup() is BattlePauseMenu)
            Singleton<PopupManager>.Instance.CloseCurrentPopup();
        BattleManager bm = Singleton<BattleManager>.Instance;
        if (ssArenaMgr.Instance != null)
        {
            GameProcedure.s_pProcWorld.BattleWin = false;
            ssArenaMgr.Instance.enterEndingState(true);
        }
        else
            EndOfLevel.AskEndBattle(bm.isInGuide, bm.battleType, EndOfLevel.ReasonHeroesDead);
    }

    public void OnAutoToggle()
    {
        Commands.SendCommandChangeAutoMode(0, (sbyte)(Singleton<BattleManager>.Instance.MobaAutoMode ? 0 : 1));
    }

    // The aim goes as hundredths: the drag direction for direction skills, the aimed position otherwise.
    void SendSkill(sbyte index, ControlPanel panel)
    {
        Vector3 aim = Vector3.zero;
        Hero hero = ssGameWorld.Instance != null ? ssGameWorld.Instance.GetPlayerHero(0) : null;
        SkillController controller = panel != null ? panel.skillController : null;
        if (hero != null)
        {
            SkillControlType type = hero.GetSkillControlType(index);
            if (type == SkillControlType.SCT_Direction)
                aim = controller != null ? controller.faceDir : hero.transform.forward;
            else if (type == SkillControlType.SCT_Position)
                aim = controller != null ? controller.worldPos : hero.transform.position + hero.transform.forward;
        }
        Commands.SendCommandStartSkill(0, index, (short)(aim.x * 100), (short)(aim.y * 100), (short)(aim.z * 100));
    }

    public void GainGold(Transform from, int gain, int total)
    {
        gold = total;
        if (goldLabel != null)
            goldLabel.text = total.ToString();
    }

    public void GainItem(Transform from, List<uint> items)
    {
        itemCount = items.Count;
        if (itemLabel != null)
            itemLabel.text = itemCount.ToString();
    }
}
