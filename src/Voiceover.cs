/*
 * A scene-wide narrator that plays a list of timed lines. Each line fades its label in with
 * "ContextIntro" and plays its clip at beginTime, then fades out with "ContextOutro" at endTime.
 * Times are counted from the PlayVoiceover call. Lines run strictly in list order, and playback
 * stops after the last one ends.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 旁白紀錄單元
/// </summary>
[System.Serializable]
public class VoiceoverContext
{
	public string context;			// 旁白文字
	public AudioClip clip;			// 音源	
	public float beginTime;			// 該句旁白開始時間
	public float endTime;			// 該句旁白結束時間
}
/// <summary>
/// 旁白控制類別
/// </summary>
public class Voiceover : MonoBehaviour
{
	/// <summary>
	/// 配合animLbl Animation的動畫名稱
	/// </summary>
	private const string IntroAnimName = "ContextIntro";
	private const string OutroAnimName = "ContextOutro";
	
	public UILabel lblContext = null;	// 旁白文字Label
	public Animation animLbl = null;	// 旁白上下文的外框動畫
	private List<VoiceoverContext> voiceContext = new List<VoiceoverContext>();
	private bool isActive = false;		// 判斷有沒有播放中
	private float elapseTime = 0.0f;		// 已過去的時間
	private int prevContextIndex = 0;	// 前一次的上下文index
	private int currContextIndex = 0;	// 當前的上下文index
		
	private static Voiceover instance;
	
	/// <summary>
	/// 此Voiceover的instance
	/// </summary>
	public static Voiceover Instance 
	{
		get 
		{
			return instance;
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		Reset ();
	}
		
	void Awake()
	{
		if (instance != null)
		{
		  // A newer Voiceover replaces the older one, whose component is destroyed.
		  Destroy(instance);
		}
		instance = this;
	}
	
	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}
	
	/// <summary>
	/// 重設UI
	/// </summary>
	private void Reset()
	{
		lblContext.alpha = 0.0f;
	}
	
	void Update ()
	{
		if (!isActive)
		{
			return;
		}
		
		elapseTime += Time.deltaTime;
		VoiceoverContext voiceTxt = voiceContext[currContextIndex];
		// A previous index that differs from the current one means the current line has not
		// started yet. For lines timed 0–2 and 2.5–4, the first shows at 0, ends at 2, the second
		// shows at 2.5 and ends at 4, and then playback stops.
		if (prevContextIndex != currContextIndex)
		{						
			if (elapseTime >= voiceTxt.beginTime)
			{
				StartContext();
			}
		}
		else if (elapseTime >= voiceTxt.endTime)
		{
			EndContext();
		}
	}

	/// <summary>
	/// 播放旁白
	/// </summary>
	/// <param name="contextList">句子列表</param>
	public void PlayVoiceover(List<VoiceoverContext> contextList)
	{
		// A null or empty list is ignored and leaves any current playback running; a valid list
		// restarts from its first line.
		if (contextList == null || contextList.Count <= 0) return;

		Reset();
		voiceContext = contextList;
		// Setting the previous index to -1 makes the first line count as not yet started.
		prevContextIndex = -1;
		currContextIndex = 0;
		elapseTime = 0;
		isActive = true;
	}
	
	private void StartContext()
	{
		VoiceoverContext voiceTxt = voiceContext[currContextIndex];
		lblContext.text = voiceTxt.context;
		animLbl.Play(IntroAnimName);
		
		// play audio clip 				
		if (voiceTxt.clip != null)
		{
			ssAudioManager.PlaySfx(voiceTxt.clip, false);
		}
		prevContextIndex = currContextIndex;
	}
	
	private void EndContext()
	{						
		animLbl.Play(OutroAnimName);

		// Advancing without setting the previous index leaves the next line waiting for its
		// beginTime; a line whose beginTime has already passed starts on the following frame.
		currContextIndex ++;		
		if (currContextIndex >= voiceContext.Count)
		{
			isActive = false;
		}
	}
}
