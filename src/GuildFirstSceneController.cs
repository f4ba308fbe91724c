/*
 * Runs an introductory guild scene as a chain of tweens, dialogue popups and screen fades, stepped
 * by Update's State switch and by public callbacks. With no guide phase finished, it waits for the
 * cloud to move out and plays the background tweens, with the step 1 and step 2 dialogues between
 * them. It then tweens the avatar, plays a white fade three times and loads battle level 1.
 * Otherwise it jumps the background to its end, shows the step 3 dialogue and waits for a castle
 * click, a scale tween and a black fade before returning to the castle. Each step sets the State
 * the next frame polls, and S_None stops all polling.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildFirstSceneController : MonoBehaviour
{
	private enum State
	{
		S_None,	
		S_WaitCloudOut,
		S_AvatarMove,
		S_BackScene,
		S_BeforeEnterFight,
		S_BeforeEnterCastle,
	}
	private State state;
	public GameObject objTexture;
	private TweenPosition tweenPos1 = null;
	private TweenPosition tweenPos2 = null;
	private bool local = false;
	
	public Dialogue[] dialogueListStep1 = null;
	public Dialogue[] dialogueListStep2 = null;
	public Dialogue[] dialogueListStep3 = null;
	
	public GameObject objAvatar = null;	
	public UIWidget widgetLine = null;
	public UILabel lblLineTime = null;
	/// <summary>
	/// Countdown in seconds shown while the avatar moves; it starts at 3 and nothing here resets
	/// it.
	/// </summary>
	private float leftTime = 3.0f;
	
	public GameObject objTipHitCastle = null;
	public TweenScale tweenScale = null;
	public Animation whiteAnimComp = null;
	public Animation blackAnimComp = null;
	/// <summary>
	/// Counts how many times the white outro has been seen finished in S_BeforeEnterFight; the
	/// third time starts the fight.
	/// </summary>
	private int aniCount = 0;
	public GameObject objEffect = null;
	
	// Use this for initialization
	void Start()
	{
		TweenPosition[] tweenPosList = objTexture.GetComponents<TweenPosition>();
		// The two TweenPositions on objTexture are told apart by which one's from.x is within 1
		// unit of the current x; that one plays first. This needs at least two of them on the
		// object.
		if (Mathf.Abs(tweenPosList[0].from.x - objTexture.transform.localPosition.x) <= 1.0f)
		{
			tweenPos1 = tweenPosList[0];
			tweenPos2 = tweenPosList[1];
		}
		else
		{
			tweenPos1 = tweenPosList[1];
			tweenPos2 = tweenPosList[0];
		}

		// Localization runs before any dialogue popup can be built from these arrays.
		LocalDialog ();
		
		// No finished guide phase means the first visit: play the intro. Any other phase skips
		// straight to the returning branch.
		if (ssGuideMgr.Instance.FinishedPhase == GuidePhasesTypes.eGPT_None)
		{
			ssGame.Instance.moveOutCloud ();
			state = State.S_WaitCloudOut;
		}
		else 
		{
			Singleton<PlayerProfile>.Instance.forceSetGuideStep (3);
			// Snapping to tweenPos2.to skips both background tweens. The step 3 dialogue then
			// waits in Update until no "ViewLoading" object is found.
			objTexture.gameObject.transform.localPosition = tweenPos2.to;
			state = State.S_BackScene;
		}
	}
	
	private void BeforeEnterFight()
	{
		if (objEffect)
			objEffect.SetActive (false);
		
		state = State.S_BeforeEnterFight;
		aniCount = 0;
		whiteAnimComp.gameObject.SetActive(true);		
		whiteAnimComp.Play("OutroWhite");
		// The speed is set after Play so that it applies to the state that is now playing.
		whiteAnimComp["OutroWhite"].speed = 3.0f;
	}
	
	
	private void BefroeEnterCastle()
	{
		state = State.S_BeforeEnterCastle;
		blackAnimComp.gameObject.SetActive(true);
		blackAnimComp.Play("IntroBlack");		
	}
	
	// Update is called once per frame
	void Update ()
	{
		switch (state)
		{
		case State.S_WaitCloudOut:
			if (!ssGame.Instance.getMoveAnimPlaying(false))
			{
				state = State.S_None;
				StartMoveBackground();
			}
			break;
		case State.S_AvatarMove:
			{
				// Width is the avatar's distance from the origin divided by its x scale: an avatar
				// at (300, 400, 0) with scale 2 gives a magnitude of 500 and a width of 250.
				Vector3 deltaDist = objAvatar.transform.localPosition - new Vector3(0, 0, 0);
				widgetLine.width = (int)(deltaDist.magnitude / objAvatar.transform.localScale.x);
				leftTime -= Time.deltaTime;
				// Clamped at zero, and the label shows whole seconds: 2.7 left reads "2s".
				leftTime = Mathf.Max (0, leftTime);				
				lblLineTime.text = string.Format("{0}s", (int)leftTime);
			}
		break;
		case State.S_BackScene:
			if (GameObject.Find("ViewLoading") == null)
			{
				BackToMapTalk();
				state = State.S_None;
			}
			break;
		case State.S_BeforeEnterFight:
			if (!whiteAnimComp.isPlaying)
			{
				// The outro played once in BeforeEnterFight, and here it is replayed at counts 1
				// and 2, so it plays three times in all before EnterFight.
				aniCount ++;
				if (aniCount >= 3)
				{
					state = State.S_None;
					EnterFight();
				}
				else 
				{
					whiteAnimComp.Play("OutroWhite");					
				}
			}
			break;
		case State.S_BeforeEnterCastle:
			if (!blackAnimComp.isPlaying)
			{
				state = State.S_None;
				EnterCastle();
			}
			break;
		}
	}
	
	void LocalDialog()
	{
		// Each context is overwritten with its translation, so a second pass would look up
		// already-translated text as a key; the flag allows only one pass per component.
		if (local)
		{
			return;
		}
		local = true;
		
		for(int i = 0; i < dialogueListStep1.Length; i ++)
		{
			dialogueListStep1[i].context = Localization.Get(dialogueListStep1[i].context);
		}
		for(int i = 0; i < dialogueListStep2.Length; i ++)
		{
			dialogueListStep2[i].context = Localization.Get(dialogueListStep2[i].context);
		}
		for(int i = 0; i < dialogueListStep3.Length; i ++)
		{
			dialogueListStep3[i].context = Localization.Get(dialogueListStep3[i].context);
		}
	}		
	
	public void StartMoveBackground()
	{		
		// Only the first tween is enabled here; OnFinishTweenPos1 opens the step 1 dialogue, and
		// that dialogue's finish callback enables tweenPos2.
		tweenPos1.enabled = true;
	}
	
	public void OnFinishTweenPos1()
	{	
		List<Dialogue> dialog = new List<Dialogue>();
		for (int i = 0; i < dialogueListStep1.Length; i++)
		{
			dialog.Add(dialogueListStep1[i]);
		}
		
		LevelDialogueParam param = new LevelDialogueParam(null, dialog, DialogueStep1Finish, true);
		Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_LevelDialogue, param);		
	}
	
	public void DialogueStep1Finish()
	{
		tweenPos2.enabled = true;
	}
	
	public void OnFinishTweenPos2()
	{	
		List<Dialogue> dialog = new List<Dialogue>();
		for (int i = 0; i < dialogueListStep2.Length; i++)
		{
			dialog.Add(dialogueListStep2[i]);
		}
		
		LevelDialogueParam param = new LevelDialogueParam(null, dialog, DialogueStep2Finish, true);
		Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_LevelDialogue, param);	
	}
	
	public void DialogueStep2Finish()
	{
		// The avatar and line appear together, and S_AvatarMove makes Update resize the line every
		// frame until OnFinishAvatarTweenPos sets S_None.
		objAvatar.SetActive (true);
		widgetLine.gameObject.SetActive (true);
		
		TweenPosition tweenPos = objAvatar.GetComponent<TweenPosition> ();
		tweenPos.enabled = true;
		
		state = State.S_AvatarMove;
	}
	
	public void OnFinishAvatarTweenPos()
	{
		state = State.S_None;
		
		BeforeEnterFight ();
	}
	
	private void EnterFight()
	{
		List<int> selectedHeros = new List<int>();
		// The battle uses a single fixed hero id (9) and level 1, whatever the player has chosen.
		selectedHeros.Add(9);
		
		BattleManager instance = Singleton<BattleManager>.Instance;
        instance.HeroIds = selectedHeros;
        instance.battleType = BattleType.BATTLE_NORMAL;
        instance.isInGuide = GuideNewFirstBattle.IsGuidBattle();
        // Both dictionaries are cleared before getLevelMonsterDictionary refills them for the
        // level, so nothing stays behind from an earlier battle.
        instance.resPathDict.Clear();
        instance.seq2resDict.Clear();
        instance.levelID = 1;
        Singleton<ProfileHelper>.Instance.getLevelMonsterDictionary(instance.levelID, ref instance.resPathDict, ref instance.seq2resDict);
        // REMOVE ADDITIONAL MONSTERS
        instance.seq2resDict.Remove(12);
        instance.seq2resDict.Remove(32);
        instance.seq2resDict.Remove(33);
        
        instance.seq2resDict[34] = GuideNewFirstBattle.Guide_Boss_ID;
        
        // REMEMBER LevelID
        Singleton<PlayerProfile>.Instance.LastBattleLevel = Singleton<BattleManager>.Instance.levelID;
        Singleton<PopupManager>.Instance.ClearAllPopups();
        Interface.GameRunning = true;
        Singleton<BattleManager>.Instance.InBattle = true;
		// Popups are cleared and the battle flags are set before the game scene starts loading.
		ssSceneLoader.LoadGameScene (ESceneType.ST_Game, null, null);
	}
	
	public void BackToMapTalk()
	{
		List<Dialogue> dialog = new List<Dialogue>();
		for (int i = 0; i < dialogueListStep3.Length; i++)
		{
			dialog.Add(dialogueListStep3[i]);
		}
		
		LevelDialogueParam param = new LevelDialogueParam(null, dialog, DialogueStep3Finish, true);
		Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_LevelDialogue, param);	
	}
	
	public void DialogueStep3Finish()
	{
		objTipHitCastle.SetActive (true);		
	}
	
	public void OnClickCastle()
	{		
		// The tip hides as soon as the castle is clicked; the scale tween then leads to
		// OnTweenScaleFinish and the black fade.
		objTipHitCastle.SetActive (false);		
		tweenScale.enabled = true;
	}
	
	public void OnTweenScaleFinish()
	{
		BefroeEnterCastle ();
	}
	
	private void EnterCastle()
	{
		ssGame.Instance.returnToCastle();
	}
}
