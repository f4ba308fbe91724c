/*
 * Runs one step of a guide phase, started by showUp and then driven by its own Update. After
 * waitingTime elapses it shows a full-screen dialogue, a series of texts or a hint, pausing battle
 * logic. The step finishes when its target is clicked or pressed, depending on isPressTrigger. It
 * then forwards the click to the target or to the click-hint callback, resumes the game and
 * reports IsFinished to its GuidePhase.
 */
using UnityEngine;

//------------------------------------------------------
// Desc:   新手引导每个阶段的小步骤
//------------------------------------------------------
public class GuideStep : MonoBehaviour 
{
	/// <summary>
	/// Seconds counted from showUp before anything is shown.
	/// </summary>
	public	float	waitingTime;
	public	bool	isSpecialEvent;
    public  bool    isPressTrigger;         //为true时按下目标即触发，否则点击目标后触发
    public  bool    isIgnoreCollider;

    public  GameObject  tempObjInEditor;
	public	string		clickObjPath;
	public	string		hintText;
	public	AudioClip	audioClip;
	public	ssGuideMgr.HintTextDirection	hintDir;
	public	string[]		stepTexts;
	public	AudioClip[]		stepAudios;
    public  DialogueContext dialogueCon;

	private	GameObject	targetObj;      //点击目标对象
	private UIWidget    targetWidget;

	private enum StepState
	{
		eSS_None, 	// 没有状态
		eSS_Wating,	// 等待ldle时间
		eSS_Normal, // 显示提示
	}
	/// <summary>
	/// Defaults to eSS_None, so Update does nothing until showUp.
	/// </summary>
	private StepState	currentState;

	/// <summary>
	/// Set by a matching click or press, or by showHint when nothing handles the hint. Update
	/// consumes it once.
	/// </summary>
	private	bool	needNotify;
	private	int		currentTextIndex;

	private bool	isFinished;
	public	bool	IsFinished		{ get{ return isFinished; } }
	public	GameObject	TargetObj	{ set{ targetObj = value; } }

	private float	elapsedTime;

	void Awake() 
	{
		needNotify = false;
		currentTextIndex = 0;
	}

	// Use this for initialization
	void Start() 
	{
	}

    // Update is called once per frame
    void Update()
    {
		switch( currentState )
		{
		case StepState.eSS_Wating:
			elapsedTime += Time.deltaTime;
			// With waitingTime 1.5, the step switches to eSS_Normal once accumulated frame time
			// reaches 1.5 seconds. The switch must come first because showNextText and showHint
			// return early in any other state.
			if( elapsedTime >= this.waitingTime )
			{
				currentState = StepState.eSS_Normal;

                if (dialogueCon != null && dialogueCon.dialogues != null && dialogueCon.dialogues.Length > 0)
                {
                    //显示对话框
                    ssGuideMgr.Instance.hideAll();
                    // dialogueEnd is the close callback; it resumes with texts or the hint.
                    LevelDialogueParam dialogParam = new LevelDialogueParam(dialogueCon.dialogues, null, dialogueEnd, true);
                    Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_LevelDialogue, dialogParam, false);
                }
                else if (stepTexts != null && stepTexts.Length > 0)
                {
                    showNextText();
                }
                else
                {
                    showHint();
                }
            }

			break;

		case StepState.eSS_Normal:
			if( needNotify && ! isFinished )
			{
				ssGuideMgr.Instance.showText(string.Empty, false, null);
				ssGuideMgr.Instance.hideHintTouch();

				if (targetObj)
				{
					// A known target receives the click through UICamera.Notify; otherwise the
					// click-hint callback fires.
					UICamera.Notify(targetObj, "OnClick", null);
				}
				else
				{
					ssGuideMgr.Instance.triggerCurrentStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint);
				}
					
				needNotify	= false;
				isFinished 	= true;

				// Resumes the logic paused by showHint or showNextText.
				Singleton<GamePauseManager>.Instance.Continue();

				currentState = StepState.eSS_None;
			}
			break;

		default:
			break;
		}
    }

	public void OnTargetClicked()
    {
		// Only the input matching isPressTrigger arms the step; the next Update does the handling.
		if( ! isPressTrigger )
		{
			needNotify = true;
		}
    }

	public void OnTargetPressed()
	{
        if (isPressTrigger)
        {
            needNotify = true;
        }
	}

	public void showUp()
    {
        ssGuideMgr.Instance.changeMaskToShow(true);
		if( isSpecialEvent )
		{
			// The special-event callback fires at once, before the wait starts.
			ssGuideMgr.Instance.triggerCurrentStepCallback( ssGuideMgr.DelegateType.eDT_SpecialEvent );
		}
        
        currentState = StepState.eSS_Wating;
    }

	public void showHint()
	{
		if( currentState != StepState.eSS_Normal )
		{
			return;
		}

		// 显示点击位置提示
		if( ! string.IsNullOrEmpty( clickObjPath ) )
		{
            // With a path, the manager highlights that object and returns it as the target.
            // Otherwise a registered show-hint callback runs; with neither, needNotify finishes
            // the step on the next Update without input.
            ssGuideMgr.Instance.changeMaskToShow(false);
			targetObj = ssGuideMgr.Instance.showHintWithObjPath( clickObjPath );
		}
		else if( ! ssGuideMgr.Instance.triggerCurrentStepCallback( ssGuideMgr.DelegateType.eDT_ShowHint ))
		{
            //向后兼容
            needNotify  = true;
		}
        else
        {
            ssGuideMgr.Instance.changeMaskToShow(false);
        }

		// 显示文字提示
		if( ! string.IsNullOrEmpty( hintText ) )
		{
			// The text is replaced in place by its localized value.
			hintText = Localization.Get(hintText);
		}
		audioClip = null;
		
		ssGuideMgr.Instance.showHintText( hintDir, hintText, audioClip );

		// 显示平暂时停战斗
		Singleton<GamePauseManager>.Instance.PauseLogic();
	}

	public bool showNextText()
	{
		if( currentState != StepState.eSS_Normal )
		{
			return false;
		}

		// Returning false once all texts are shown lets toNext switch to the hint.
		if( currentTextIndex >= this.stepTexts.Length )
		{
			return false;
		}

		AudioClip clip = currentTextIndex < stepAudios.Length ? stepAudios[currentTextIndex] : null;
		string	strText = Localization.Get(this.stepTexts[currentTextIndex]);
		currentTextIndex++;

        clip = null;
		// The second argument says whether more texts follow. With three texts, after index 0 the
		// counter is 1, giving true; after the last it is 3, giving false.
		ssGuideMgr.Instance.showText(strText, currentTextIndex < this.stepTexts.Length, clip);

		// 显示平暂时停战斗
		Singleton<GamePauseManager>.Instance.PauseLogic();

		return true;
	}

    // 全屏对话回调
    public void dialogueEnd()
    {
        //对话结束，显示后续的引导
        ssGuideMgr.Instance.showBgMask(true);

        // Same choice as in Update: texts first, else the hint.
        if (stepTexts != null && stepTexts.Length > 0)
        {
            ssGuideMgr.Instance.changeMaskToShow(true);
            showNextText();
        }
        else
        {
            showHint();
        }
    }
}
