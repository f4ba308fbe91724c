using System.Collections;
using UnityEngine;

/// <summary>
/// Root of the "Loading" scene that ssSceneLoader passes through: behind the curtain it runs the
/// custom loading work, waits the transition's minimum time, loads the target scene, lets the
/// curtain fade, removes it and tells ssSceneLoader the load is complete.
/// </summary>
public class LoadingSceneController : MonoBehaviour
{
    void Start()
    {
        // Kept across the target scene's load so it can finish the transition there.
        DontDestroyOnLoad(gameObject);
        StartCoroutine(LoadTargetScene());
    }

    private IEnumerator LoadTargetScene()
    {
        float startTime = Time.time;
        yield return new WaitForSeconds(ssSceneLoader.FadeOutTime);
        if (ssSceneLoader.CustomLoadingCallback != null)
            yield return StartCoroutine(ssSceneLoader.CustomLoadingCallback());
        while (Time.time - startTime < ssSceneLoader.MinTimeForTransition)
            yield return null;

        SceneGenerator.LoadLevel(ssSceneLoader.SceneToLoad);
        yield return null;
        yield return new WaitForSeconds(ssSceneLoader.DelayFadeIn + ssSceneLoader.FadeInTime);

        ssSceneLoader.RemoveCurtain();
        ssSceneLoader.OnLoadingComplete();
        Destroy(gameObject);
    }
}
