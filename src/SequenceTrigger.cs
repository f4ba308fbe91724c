/*
 * Runs timed steps for animation objects: once SetActive is called, each TriggerTip fires its
 * units when the elapsed time reaches its own delay. A unit shows or hides a target, plays an
 * optional clip and sends messages. After triggerNextDelay the next SequenceTriggers are activated
 * once. When every tip has finished and the next sequences have started, or there are none, the
 * whole object deactivates itself. Awake only turns on the object for the current graphics quality
 * and turns none of them off.
 */
using UnityEngine;

/// <summary>
/// 動畫物件序列觸發控制
/// </summary>
public class SequenceTrigger : MonoBehaviour
{
	public TriggerTip[] triggerTips = null;				// 序列觸發訊息列表
	public float triggerNextDelay = 0.0f;				// 觸發下一個序列的時間
	public SequenceTrigger[] nextSequenceTriggers = null;	// 觸發的下一個序列
	public GameObject highQualityTrigger = null; 			// 高畫質觸發物件
	public GameObject middleQualityTrigger = null; 		// 中畫質觸發物件
	public GameObject lowQualityTrigger = null; 			// 低畫質觸發物件
	private bool isActive = false;						// 判斷觸發功能是否啟動
	private bool isNextActive = false;					// 判斷觸發下一序列功能是否啟動
	private float elapseTime = 0.0f;						// 該序列已過去的時間
	
	protected void Awake()
	{
		// Quality levels whose int value is 2 or less count as high; QL_Low and QL_VeryLow each
		// map to one object.
		bool highQuality = (int)ssGFXQuality.Instance.CurrentLevel <= 2;
		bool middleQuality = ssGFXQuality.Instance.CurrentLevel == ssGFXQuality.EQualityLevel.QL_Low;
		bool lowQuality = ssGFXQuality.Instance.CurrentLevel == ssGFXQuality.EQualityLevel.QL_VeryLow;
		if (highQualityTrigger != null && highQuality)
		{
			highQualityTrigger.SetActive(highQuality);
		}
		if (middleQualityTrigger != null && middleQuality)
		{
			middleQualityTrigger.SetActive(middleQuality);
		}
		if (lowQualityTrigger != null && lowQuality)
		{
			lowQualityTrigger.SetActive(lowQuality);
		}
	}
	
	public void SetActive()
	{
		isActive = true;
		// Checking right away lets tips with zero delay fire on the same call, before any Update.
		CheckTrigger();
	}
	
	protected void Update()
	{
		if (!isActive)
		{
			return;
		}
		elapseTime += Time.deltaTime;
		
		CheckTrigger();
		TriggerNextSequence();
	}

	/// <summary>
	/// 觸發下一個序列
	/// </summary>
	private void TriggerNextSequence()
	{
		// This fires once; the isNextActive flag stops it from activating the next sequences again
		// on later frames.
		if (!isNextActive && elapseTime >= triggerNextDelay)
		{
			isNextActive = true;
			foreach (var item in nextSequenceTriggers)
			{
				item.SetActive();
			}
		}
	}
	
	/// <summary>
	/// 檢查觸發是否達成
	/// </summary>
	private void CheckTrigger()
	{
		bool isFinished = true;
		foreach (TriggerTip tip in triggerTips)
		{
			// Every tip is run before the result is combined, so a tip that is still waiting does
			// not keep later tips from firing.
			bool isAlreadyFinished = ExecuteTriggerTip(tip);
			isFinished = isFinished && isAlreadyFinished;
		}
		if (isFinished)
		{
			// Deactivating the object stops Update, so it waits until the next sequences have
			// started; when they exist, that happens on the frame after the last tip fires.
			if (isNextActive || nextSequenceTriggers.Length < 1)
			{
				isActive = false;
				gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// 執行指定觸發訊息
	/// </summary>
	/// <param name="tip"></param>
	private bool ExecuteTriggerTip(TriggerTip tip)
	{
		// 無物件存在不執行
		if (!tip.gameObject.activeSelf)
		{
			// An inactive tip counts as finished and never fires.
			return true;
		}
		// 已執行的直接略過
		if (tip.isTriggered)
		{
			return true;
		}
		// With triggerDelayTime 1.5, a check at 1.0 seconds returns false, and the first check at
		// 1.5 seconds or later fires every unit once.
		if (elapseTime < tip.triggerDelayTime)
		{
			return false;
		}
		tip.isTriggered = true;
		
		foreach (TriggerUnit triggerUnit in tip.triggerUnits)
		{
			ExecuteTriggerUnit(triggerUnit);
		}
		return true;
	}

	/// <summary>
	/// 執行觸發單元
	/// </summary>
	/// <param name="triggerUnit">觸發單元</param>
	private void ExecuteTriggerUnit(TriggerUnit triggerUnit)
	{
		GameObject targetObj = triggerUnit.targetObject;
		if (targetObj != null)
		{
			// 隱藏或顯示
			targetObj.SetActive(triggerUnit.setActive);
			
			// 播放指定動畫
			if (!string.IsNullOrEmpty(triggerUnit.animationName)
				&& triggerUnit.setActive && targetObj.animation != null
				&& targetObj.animation[triggerUnit.animationName] != null)
			{
				targetObj.animation.Play(triggerUnit.animationName);
			}
		}
	
		// 執行指定函數
		CheckFunction(triggerUnit);
	}
	
	/// <summary>
	/// 檢查有無函式需要執行
	/// </summary>
	/// <param name="triggerUnit"></param>
	private void CheckFunction(TriggerUnit triggerUnit)
	{
		foreach (var function in triggerUnit.triggerFunctions)
		{
			ExecuteTriggerFunction(function);
		}
	}
	
	/// <summary>
	/// 執行指定函式
	/// </summary>
	/// <param name="func"></param>
	private void ExecuteTriggerFunction(TriggerFunction func)
	{
		if (func.targetObject != null && !string.IsNullOrEmpty(func.functionName))
		{
			// The message carries this sequence's GameObject as its argument, and a receiver
			// without the method raises no error.
			func.targetObject.SendMessage(
				func.functionName, gameObject, SendMessageOptions.DontRequireReceiver);
		}
	}
}
