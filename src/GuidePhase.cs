/*
 * Runs one guide phase as an ordered list of GuideStep objects. Start shows the first step and
 * Update advances each time the current step reports finished. When the steps run out, or there
 * are none, the phase marks itself finished once and tells ssGuideMgr the current phase has ended.
 * toNext, hintClicked and hintPressed forward input to the current step.
 */
using UnityEngine;

//------------------------------------------------------
// Desc:   引导流程的某个阶段的定义
//------------------------------------------------------
public class GuidePhase : MonoBehaviour 
{
	public 	string describe;
	public 	string phaseTypeStr;
	public 	GuideStep[] stepPrefabs;
	public 	bool	checkPoint;
	public	string	nextPhaseStr;
	public	string	nextPhaseBranchStr;

	[HideInInspector]
	public	string	prevTypeStrInEditor;

	public	int		currentStepIndex;
    public	int     StepIndex       {    get { return currentStepIndex; } }

	private	GuideStep	currentStep;
    public GuideStep Step { get { return currentStep; } }

	private	bool	isFinished;

	void Awake()
	{
		// -1 makes the first showNextStep land on index 0.
		currentStepIndex = -1;
	}
	 
	// Use this for initialization
	void Start() 
	{
		showNextStep();
	}

    // Update is called once per frame
    void Update()
    {
		if( isFinished )
		{
			return;
		}


		// With two steps: step 0 shows on Start, and when it finishes step 1 shows. When step 1
		// finishes the index moves to 2, showNextStep returns false and currentPhaseFinished runs
		// once, since isFinished blocks later frames.
		if( currentStep != null && currentStep.IsFinished )
		{
			if( ! showNextStep() )
			{
				isFinished = true;
				ssGuideMgr.Instance.currentPhaseFinished();
			}
		}
		else if( currentStep == null )
		{
			// Reached when stepPrefabs is empty.
			isFinished = true;
			ssGuideMgr.Instance.currentPhaseFinished();
		}
    }

	public bool showNextStep()
	{
		bool bShowSucc = false;

		// The index keeps growing past the end; currentStep becomes null there.
		currentStepIndex++;
		if( currentStepIndex >= 0 && currentStepIndex < stepPrefabs.Length )
		{
			currentStep = stepPrefabs[currentStepIndex];
			currentStep.showUp();
			bShowSucc = true;
		}
		else
		{
			currentStep = null;
		}

		return bShowSucc;
	}

	public void toNext()
	{
		// The hint is shown only once the step has no text left to show.
		if(currentStep != null && ! currentStep.showNextText() )
		{
			ssGuideMgr.Instance.showText(string.Empty, false, null);
			currentStep.showHint();
		}
	}

	public void hintClicked()
	{
		if( currentStep != null )
		{
			currentStep.OnTargetClicked();
		}
	}

	public void hintPressed()
	{
		if( currentStep != null )
		{
			currentStep.OnTargetPressed();
		}
	}

    //当前步骤是否忽略碰撞体
	public bool CanTriggerNext()
	{
		// True only when there is a current step that ignores colliders.
		if (currentStep != null && currentStep.isIgnoreCollider == true)
		{
			return true;
		}

		return false;
	}
}
