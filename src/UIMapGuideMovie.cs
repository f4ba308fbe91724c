/*
 * A popup that plays tutorial movies for the world map, picked by a row of toggles. Play loads the
 * selected prefab from Resources under the container and starts its Animator in "play". LateUpdate
 * hides the movie and shows the play button again once the Animator is in "idle" or the movie
 * object is inactive. When the finished guide phase is EnterWorldMap or SeeMovie1, the popup saves
 * the guide step to the server, autoplays the first movie and, on destroy, triggers the
 * ChooseTileFirstTime phase.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// UI世界地圖教學影片
/// </summary>
public class UIMapGuideMovie : PopupBase
{
	private enum GuideMovieIndex
	{
		GMI_Overview,						// 概要
		GMI_Occupy,							// 佔領
		GMI_Gathering,						// 採集
		GMI_FightMonsters,					// 戰鬥
		GMI_Move,							// 移動
		GMI_FinalBattle,					// 最終大戰
	}
	public string[] animPrefabPaths = null;	// 各影片動畫路徑
	public UIToggle[] uiToggles = null;		// 項目按鈕
	public GameObject objMovieContainer =null;// 動畫容器
	public GameObject objPlay = null;		// 播放按鈕
	public GameObject objSheild = null;		// 畫面屏蔽物件
	private int prevIndex = 0;				// 前一個index
	private int currIndex = 0;				// 當前index
	private Animator currAnimator = null;	// 當前播放的動畫
	private bool hasGuide = false;			// 是否有教學
	private List<Animator> animatorList = new List<Animator>();

	public UIMapGuideMovie() : base(PopupTypes.ePT_MapGuideMovie)
	{
		
	}
	
	// Use this for initialization
	void Start ()
	{
		// -1 marks that nothing is loaded yet, so the first OnPlayClick always loads a prefab.
		prevIndex = -1;
		currIndex = 0;
		SetTabState();
		CheckGuide();
	}
	
	void OnDestroy()
	{
		if (hasGuide)
		{
			ssGuideMgr.Instance.TriggerGuidePhase(GuidePhasesTypes.eGPT_ChooseTileFirstTime);
		}
	}
	
	void LateUpdate()
	{
		if (currAnimator != null)
		{
			AnimatorStateInfo animatorState = currAnimator.GetCurrentAnimatorStateInfo(0);
			// Layer 0 in "idle", or a hidden object, counts as finished: the play button reappears
			// and the movie object is hidden.
			bool isActive = currAnimator.gameObject.activeSelf && !animatorState.IsName("idle");
			objPlay.SetActive(!isActive);
			if (!isActive)
			{
				currAnimator.gameObject.SetActive(false);
			}
		}
	}
	
	public void OnCLoseClick()
	{
		Singleton<PopupManager>.Instance.CloseCurrentPopup();
	}
	
	public void OnToggleChanged()
	{
		int index = 0;
		
		// The first toggle that is on gives the index; if none is on, the index falls back to 0.
		for (int i = 0; i < uiToggles.Length; ++i)
		{
			if (uiToggles[i].value)
			{
				index = i;
				break;
			}		
		}
		
		if (index != currIndex)
		{
			// Changing the tab only stops and hides the old movie; the new prefab loads on the
			// next play click.
			StopAnim();
			currIndex = index;
		}
	}
	
	public void OnPlayClick()
	{
		// Reloading happens only when the tab differs from the one loaded; otherwise the same
		// instance restarts from "play".
		if (prevIndex != currIndex)
		{
			prevIndex = currIndex;
			if (currAnimator != null)
			{
				currAnimator.gameObject.SetActive(false);
				// The old instance is destroyed and unused assets are unloaded before the next
				// prefab loads, so at most one movie instance exists under the container.
				Destroy(currAnimator.gameObject);
				Resources.UnloadUnusedAssets();
			}
			// animPrefabPaths is indexed by toggle position, so it needs one entry per toggle in
			// the same order as the enum.
			GameObject animObj = Resources.Load("GUI/Prefabs/GuideMovie/" + animPrefabPaths[currIndex]) as GameObject;
			GameObject animObjInstance = NGUITools.AddChild(objMovieContainer, animObj);
			
			currAnimator = animObjInstance.GetComponent<Animator>();
			StartAnim();
		}
		StartAnim();
	}
	
	private void ResetAnim()
	{
		if (currAnimator != null)
		{
			currAnimator.Play("idle");
			currAnimator.SetBool("StopPlay", false);
		}
	}
	
	private void StartAnim()
	{
		if (currAnimator != null)
		{
			currAnimator.gameObject.SetActive(true);
			currAnimator.Play("play");
			currAnimator.SetBool("StopPlay", false);
		}
	}
	
	private void StopAnim()
	{
		if (currAnimator != null)
		{
			currAnimator.SetBool("StopPlay", true);
			currAnimator.gameObject.SetActive(false);
		}
	}
	
	private void ActiveShield(bool isActive)
	{
		objSheild.SetActive(isActive);
	}

	private void SetTabState()
	{
		bool isUnlocked = Singleton<ProfileHelper>.Instance.isGameFunctionUnlocked(GAME_FUNCTION_TYPE.FUNCTION_WORLD_AREA_CACHE, 0);
		// Toggles 4 and 5 are the Move and FinalBattle tabs by enum order, shown only when their
		// world-area functions are unlocked; the array needs at least six toggles.
		uiToggles[4].gameObject.SetActive(isUnlocked);
		
		bool isUnlocked2 = Singleton<ProfileHelper>.Instance.isGameFunctionUnlocked(GAME_FUNCTION_TYPE.FUNCTION_WORLD_AREA_CORE, 0);
		uiToggles[5].gameObject.SetActive(isUnlocked2);
	}

	private void CheckGuide()
	{
		switch (ssGuideMgr.Instance.FinishedPhase)
		{
		case GuidePhasesTypes.eGPT_EnterWorldMap:			
		case GuidePhasesTypes.eGPT_SeeMovie1:
			hasGuide = true;
			SaveGuideStep();
			// Autoplay uses currIndex 0, the overview movie.
			OnPlayClick();
			break;
		}
	}

	/// <summary>
	/// 教學紀錄到server去
	/// </summary>
	private void SaveGuideStep()
	{
		CGManipulatePlayer manipulate = new CGManipulatePlayer();
		
		manipulate.SetType((int)USE_TYPE.SET_NEW_GUIDE_STEP);
		// The finished phase value is stored locally and also sent as the packet's count with the
		// SET_NEW_GUIDE_STEP type.
		uint nextPhase = (uint)ssGuideMgr.Instance.FinishedPhase;
		Singleton<PlayerProfile>.Instance.setGuideStep(nextPhase);
		manipulate.SetCount((int)nextPhase);
		
		NetManager.GetMe().SendCSPacket(manipulate);
	}
	
	public void NetCallback(CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject();
	}
}
