using UnityEngine;

/// <summary>
/// 觸發單元
/// </summary>
[System.Serializable]
public class TriggerUnit
{
	public string assistDescription;			// 輔助說明
	public GameObject targetObject;			// 目標物件
	public string animationName;				// 播放的動畫名稱
	public TriggerFunction[] triggerFunctions;	// 執行的函式
	public bool setActive = true;				// 顯示或隱藏
}

/// <summary>
/// 觸發函式
/// </summary>
[System.Serializable]
public class TriggerFunction
{
	public GameObject targetObject;			// 接收訊息的物件
	public string functionName;				// 函式名稱
}

/// <summary>
/// 序列觸發訊息
/// </summary>
public class TriggerTip : MonoBehaviour
{
	public string assistDescription;			// 輔助說明
	public float triggerDelayTime;				// 觸發延遲時間
	public TriggerUnit[] triggerUnits;			// 觸發單元列表
	/// <summary>
	/// Set at run time so each tip fires only once; hidden because it is not meant to be edited.
	/// </summary>
	[HideInInspector]
	public bool isTriggered;					// 是否已觸發
}
