/// <summary>
/// Pause popup for a battle: Start calls PauseAll and OnDestroy calls Continue, then PauseLogic
/// unless the player chose Continue or Replay. init takes the fail and win callbacks from its
/// param, matches the sound indicators to the audio settings and hides the replay button for
/// several battle types. Exit and Win run those callbacks, the sound handlers flip the audio
/// settings, and Replay sends an enter-battle request for normal and hero-trial battles.
/// </summary>
public class BattlePauseMenu : PopupBase {
    public UnityEngine.GameObject IsSfxOn;
    public UnityEngine.GameObject IsBgmOn;

    public UnityEngine.GameObject btnReply;
    public UnityEngine.GameObject btnWin;

    private PauseDelegate failDelegate;
    private PauseDelegate winDelegate;

    /// <summary>
    /// While true, OnDestroy calls PauseLogic after Continue. Only OnContinue and OnReplay clear
    /// it, so closing through Exit or Win leaves the logic paused.
    /// </summary>
    private bool needPauseLogicInTheEnd = true;

    public BattlePauseMenu() : base(PopupTypes.ePT_BattlePause) {}

    public override void init(PopupParam param) {
        // With a null param both callbacks stay null, so OnExit and OnWin invoke nothing.
        if (param != null) {
            BattlePauseMenuParam realParam = param as BattlePauseMenuParam;
            failDelegate = realParam.failDelegate;
            winDelegate = realParam.winDelegate;
        }
        // Each indicator is active exactly when its channel is enabled; OnSfx and OnBgm keep that
        // pairing when toggling.
        IsSfxOn.SetActive(ssAudioManager.Instance.EnableSfx);
        IsBgmOn.SetActive(ssAudioManager.Instance.EnableBGM);

        // OnReplay acts only for BATTLE_NORMAL and BATTLE_HERO_TRIAL, and its MOBA branch is
        // empty, so replay is hidden for MOBA and these other modes.
        if (Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_MOBA 
            || Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_BLOOD 
            || Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_WORLD 
            || Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_WORLDMAP_BOSS
            || Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_TOWER 
            || Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_WORLD_BOSS) {
            btnReply.SetActive(false);
        }
       
    } 

    void Start() {
        //暂停动画
        Singleton<GamePauseManager>.Instance.PauseAll();
    }

    void OnDestroy() {
        //继续动画
        Singleton<GamePauseManager>.Instance.Continue();
        // PauseLogic runs after Continue, so the logic stays paused even though Continue has run.
        if (needPauseLogicInTheEnd) {
            Singleton<GamePauseManager>.Instance.PauseLogic();
        }
    }

    public void OnContinue() {
        needPauseLogicInTheEnd = false;
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }

    public void OnExit() {
        // In BlOOD gameplay the popup is not closed here; only the fail callback runs.
        if (ssGameWorld.Instance.gameplayType != GamePlayType.BlOOD) {
            Singleton<PopupManager>.Instance.CloseCurrentPopup();
        }
        if (failDelegate != null) {
            failDelegate.Invoke();
        }
    }

    public void OnWin() {
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
        if (winDelegate != null) {
            winDelegate.Invoke();
        }

    }

    public void OnSfx() {
        // Reads the current setting, inverts it, stores it, then shows the indicator to match.
        bool isSfxOn = !ssAudioManager.Instance.EnableSfx;
        ssAudioManager.Instance.EnableSfx = isSfxOn;
        IsSfxOn.SetActive(isSfxOn);
    }

    public void OnBgm() {
        bool isBgmOn = !ssAudioManager.Instance.EnableBGM;
        ssAudioManager.Instance.EnableBGM = isBgmOn;
        IsBgmOn.SetActive(isBgmOn);
    }

    public void OnReplay() {
        // The flag is cleared before dispatch, so even when the check below returns early,
        // destroying the popup will not pause the logic again.
        needPauseLogicInTheEnd = false;
        if (Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_NORMAL) {
            ReplayNormal();
        } else if (Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_HERO_TRIAL) {
            ReplayTrial();
        } else if (Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_MOBA) {
            ReplayMoba();
        }
    }

    private void ReplayNormal() {

        // If the mission cannot be fought, nothing is sent and the popup stays open.
        if (!Singleton<PlayerProfile>.Instance.CanFightMission(Singleton<BattleManager>.Instance.levelID)) {
            return;
        }
        CGAskEnterBattle req = new CGAskEnterBattle();
        req.SetLevelID((short)Singleton<BattleManager>.Instance.levelID);
        req.SetBattleType((byte)BattleType.BATTLE_NORMAL);
        NetManager.GetMe().SendCSPacket(req, GCHandler.GameResponseEnterBattle);
        // The loading overlay is shown after the request is sent; ReplayTrial shows none.
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network);
    }

    private void ReplayTrial() {
        
        short trialLevelID = (short)Singleton<BattleManager>.Instance.levelID;
        // The battle's levelProgress is sent as the trial difficulty.
        byte trialDifficulty = Singleton<BattleManager>.Instance.levelProgress;
        if (!Singleton<PlayerProfile>.Instance.CanFightHeroTrial(trialLevelID, trialDifficulty)) {
            return;
        }
        CGAskEnterBattle req = new CGAskEnterBattle();
        req.SetLevelID(trialLevelID);
        req.SetDifficulty(trialDifficulty);
        req.SetBattleType((byte)BattleType.BATTLE_HERO_TRIAL);
        NetManager.GetMe().SendCSPacket(req, GCHandler.GameResponseEnterBattle);
    }

    private void ReplayMoba() {
        //游戏里没有再战一次的功能
    }
}
