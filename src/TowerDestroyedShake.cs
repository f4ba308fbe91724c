/*
 * Plays the camera shake used when a tower is destroyed. The static entry point loads a prefab
 * from Resources and reads this component's fields from it. A fixed CameraShakeParam is passed to
 * ssGameWorld when useSetting is on; otherwise a named camera animation is played if one is set.
 */
using UnityEngine;

public class TowerDestroyedShake : MonoBehaviour {
    private const string prefabPath = "Objects/BattleObject/TowerDestroyedShake";
    private const string shakeAnimName = "TowerDestroyedShake";

    public bool useSetting = false;
    public string animName = null;
    public CameraShakeParam cameraShakeParam = null;

    public static void PlayDestoryedShake()
    {
        GameObject prefab = Resources.Load(prefabPath) as GameObject;
        // A missing prefab ends the call quietly, while a prefab with neither option set logs an
        // error instead.
        if (prefab == null)
            return;

        TowerDestroyedShake script = prefab.GetComponent<TowerDestroyedShake>();
        if (script.useSetting == true)
        {
            PlayShakeBySetting(script.cameraShakeParam);
        }
        else if (string.IsNullOrEmpty(script.animName) == false)
        {
            ssGameWorld.Instance.ShakeCameraAnimation(script.animName);
        }
        else
        {
            Logger.LogError("Wrong setting!");
        }
    }

    private static void PlayShakeBySetting(CameraShakeParam param)
    {
        if (param == null)
            return;
        ssGameWorld.Instance.ShakeCamera(param, true);
    }
}
