/*
 * Drives scene changes through one static descriptor. LoadScene stores the settings, loads the
 * "Loading" transition scene and attaches a curtain object under the UI camera, while the static
 * properties expose the stored settings and resolve which scene to load. A bLoading flag blocks a
 * second load until OnLoadingComplete runs the completion callback, notifies the game and clears
 * the flag. LoadGameScene fills a descriptor with defaults for game scenes, LoadGameSceneDirect
 * loads the target without the transition scene, and RemoveCurtain destroys the curtain once the
 * change is done.
 */
using UnityEngine;
using System;


/// <summary>
/// Settings for one scene change; call Reset first, since a default struct has zero fade times and
/// transparent black colors, and Reset leaves CustomLoadingCallback as it was.
/// </summary>
public struct SceneLoadingDesc
{
    public ESceneType sceneType;
    public Color FadeInitColor;
    public Color FadeOutColor;
    public float FadeOutTime;
    public float FadeInTime;
    public float DelayFadeIn;
    public string m_BG;
    public float MinTimeForTransition;
    public bool bShowTips;
    public OnSceneTransitionComplete CompleteCallback;
    public OnCustomLoading CustomLoadingCallback;

    public void Reset()
    {
        sceneType = ESceneType.ST_Game;
        FadeInitColor = new Color(0f, 0f, 0f, 0f);
        FadeOutColor = Color.black;
        FadeOutTime = 0.2f;
        FadeInTime = 0.2f;
        DelayFadeIn = 0.0f;
        MinTimeForTransition = 0f;
        bShowTips = false;
        CompleteCallback = null;
        m_BG = string.Empty;
    }
}

public static class ssSceneLoader
{
    const int GAME_SCENE_NUM = 4;

    static SceneLoadingDesc Desc;
    static GameObject CurtainGO;
    /// <summary>
    /// Set by LoadScene and cleared only by OnLoadingComplete; while it is set, any further
    /// LoadScene call returns without effect.
    /// </summary>
    static bool bLoading = false;




    /// <summary>
    /// The descriptor is passed by ref but copied into Desc, so later changes to the caller's
    /// struct do not affect this load.
    /// </summary>
    public static void LoadScene(ref SceneLoadingDesc loadingDesc)
    {
        if (bLoading)
            return;

        bLoading = true;

        Desc = loadingDesc;
        GameObject uiCameraGO = ssGame.UICamera.gameObject;
        if( FadeOutTime > 0.0f && uiCameraGO != null )
        {
            LoadTransitionScene();
        }
        else
        {
            LoadTransitionScene();
        }

        {
            GameObject uiCameraGoTmp = ssGame.UICamera.gameObject;
            // The curtain is parented to the UI camera at z -100; RemoveCurtain is the only code
            // here that destroys it.
            CurtainGO = UnityEngine.Object.Instantiate(Resources.Load("GUI/Curtain")) as GameObject;
            CurtainGO.transform.parent = uiCameraGoTmp.transform;
            CurtainGO.transform.localPosition = new Vector3(0f, 0f, -100.0f);
        }

	}
	
	
	public static void LoadGameScene( ESceneType sceneType, OnSceneTransitionComplete completeCallback = null, OnCustomLoading customLoadingCallback = null)
	{
        SceneLoadingDesc newDesc = new SceneLoadingDesc();
        newDesc.Reset();
        newDesc.sceneType = sceneType;
        // World map transitions have no minimum duration; every other scene type waits at least 3
        // seconds.
        newDesc.MinTimeForTransition = (sceneType == ESceneType.ST_WORLD_MAP ? 0f : 3f);
        newDesc.bShowTips = true;
        newDesc.CompleteCallback = completeCallback;
        newDesc.CustomLoadingCallback = customLoadingCallback;
        newDesc.m_BG = "FrontCover";
        newDesc.FadeOutColor = new Color(1f, 1f, 1f, 1f);
        newDesc.FadeInitColor = new Color(1f, 1f, 1f, 0f);
        newDesc.FadeInTime = 0.5f;
        Time.fixedDeltaTime = 0.2f;
        LoadScene(ref newDesc);
	}
	
	
	/// <summary>
	/// Loads the target scene at once, with no Loading scene or curtain; the OnLoadingComplete call
	/// acts only if bLoading was already set by an earlier LoadScene.
	/// </summary>
	public static void LoadGameSceneDirect( ESceneType sceneType)
	{
        Time.fixedDeltaTime = 0.2f;

        // Written first because SceneToLoad reads Desc.sceneType to pick the level name.
        Desc.sceneType = sceneType;
        SceneGenerator.LoadLevel(SceneToLoad);
        OnLoadingComplete();
	}
	
	
	public static void RemoveCurtain()
	{
		if( CurtainGO )
		{
            MonoBehaviour.Destroy(CurtainGO);   //finish changing scene, remove the curtain first.
            CurtainGO = null;
		}
	}
	
	
	
	public static void OnLoadingComplete()
	{
        // Runs in order: the caller's completion callback, the game notification, event cleanup,
        // then loading menu removal; the flag is cleared last.
        if (bLoading)
        {
            if (CompleteCallback != null)
            {
                CompleteCallback();
            }

            ssGame.Instance.OnLoadingComplete();
            Singleton<GMEventSystem>.Instance.UnregisterAllAfterLoading();
            MenuLoading.ForceDeleteObject();

            bLoading = false;
        }
	}

    public static string SceneToLoad
    {
        get
        {
            // Fallback name for any scene type with no case below.
            string sceneName = "02_Level_grotto";   
            switch( Desc.sceneType )
            {
                case ESceneType.ST_Game:
                    sceneName = Singleton<BattleManager>.Instance.BattleScene;
                    break;
                case ESceneType.ST_ARENA:
				    sceneName = Singleton<ArenaManager>.Instance.sceneName;
				    break;
                case ESceneType.ST_HeroTrial:
                    sceneName = Singleton<BattleManager>.Instance.BattleScene;
                    break;
                case ESceneType.ST_BLOOD:
                    sceneName = "Bloodwar";
                    break;
                case ESceneType.ST_WORLD_BATTLE:
                    sceneName = Singleton<BattleManager>.Instance.BattleScene;
                    break;
                case ESceneType.ST_HUNDREDTOWER_BATTLE:
                    sceneName = Singleton<BattleManager>.Instance.BattleScene;
                    break;
                case ESceneType.ST_WORLD_MAP:
                    sceneName = "WorldGen";
                    break;
                case ESceneType.ST_Tutorial:
                    sceneName = "NewFirstGuideScene";
                    break;
                case ESceneType.ST_WORLD_BOSS:
                    sceneName = "WorldBoss";
                    break;
                case ESceneType.ST_TOP_ARENA:
                    sceneName = "TopArena";
                    break;
                default:
                    break;
            }
            return sceneName;
        }
    }
    public static ESceneType SceneTypeToLoad { get { return Desc.sceneType; } }
    public static Color FadeInitcolor { get { return Desc.FadeInitColor; } }
    public static Color FadeOutColor { get { return Desc.FadeOutColor; } }
    public static float FadeOutTime { get { return Desc.FadeOutTime; } }
    public static float FadeInTime { get { return Desc.FadeInTime; } }
    public static float DelayFadeIn { get { return Desc.DelayFadeIn; } }
    public static float MinTimeForTransition { get { return Desc.MinTimeForTransition; } }
	public static string BG { get{ return Desc.m_BG; } }
    public static bool bShowTips { get { return Desc.bShowTips; } }
    public static bool IsLoading { get { return bLoading; } }
    public static OnCustomLoading CustomLoadingCallback { get { return Desc.CustomLoadingCallback; } }
    private static OnSceneTransitionComplete CompleteCallback { get { return Desc.CompleteCallback; } }



    private static void LoadTransitionScene()
    {
		MenuLoading.ForceDeleteObject();
        Application.LoadLevel("Loading");
    }
}
