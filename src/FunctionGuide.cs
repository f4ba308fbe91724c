/*
 * Shows one shared hint object while any function guide is still pending, and saves which guides
 * the player has already clicked. Start loads the per-guide flags from a '|'-separated config
 * file. Update scans the guides in a fixed priority order every frame, and the static SetClick
 * marks a guide done through the single live instance. OnDestroy writes the flags back. None of
 * this runs unless the player profile reports the main guide finished.
 */
using System;
using UnityEngine;

/// <summary>
/// 引导
/// </summary>
public class FunctionGuide : MonoBehaviour
{
    /// <summary>
    /// Set in Start and cleared in OnDestroy only if it still points at this component; SetClick
    /// reaches the flags through it.
    /// </summary>
    static FunctionGuide instance = null;
    public GameObject hintObj;
    /// <summary>
    /// Indexed by the integer value of EFucGuideType, in step with triggerList; an entry's
    /// activeSelf decides whether that guide may be shown.
    /// </summary>
    public GameObject[] relateObj;
    private bool[] triggerList; //引导是否已经点击过
    /// <summary>
    /// False when the main guide is unfinished; then triggerList is never created and SetClick and
    /// OnDestroy leave it alone.
    /// </summary>
    bool isActive = true;

    void Start()
    {
        FunctionGuide.instance = this;
        if (!Singleton<PlayerProfile>.Instance.isGuideFinished())
        {
            isActive = false;
            gameObject.SetActive(false);
        }
        else
        {
            // Always ten slots whatever the file length: missing entries stay false and extra
            // entries are ignored. Example: file text "1|0|1" makes slots 0 and 2 true and slots 1
            // and 3 to 9 false.
            this.triggerList = new bool[10];
            byte[] binary = Utility.ReadFile("Config", "FunctionGUide.bytes");
            if (binary != null)
            {
                string data = StringUtility.UTF8BytesToString(ref binary);
                string[] strVec = data.Split('|');
                for (int i = 0; i < triggerList.Length; i++)
                {
                    triggerList[i] = false;
                    if (i < strVec.Length)
                    {
                        int number = int.Parse(strVec[i]);
                        // Any non-zero number counts as already clicked.
                        triggerList[i] = number == 0 ? false : true;
                    }
                }
            }
        }
    }

    void OnDestroy()
    {
        if (FunctionGuide.instance == this)
        {
            FunctionGuide.instance = null;
        }
        if (isActive)
        {
            // Rebuilds the format Start reads, with no trailing separator; slots 0 and 2 done give
            // "1|0|1|0|0|0|0|0|0|0".
            string data = "";
            for (int i = 0; i < triggerList.Length; i++)
            {
                int number = triggerList[i] ? 1 : 0;
                data += number;
                if (i < triggerList.Length - 1)
                    data += "|";
            }
            byte[] binary = StringUtility.StringToUTF8Bytes(data);
            Utility.SaveFile("Config", "FunctionGUide.bytes", binary);
        }
    }

    /// <summary>
    /// The first guide not yet clicked whose related object is active, and whose game function is
    /// unlocked where that is checked, shows the hint and ends the scan; if none qualifies the hint
    /// is hidden.
    /// </summary>
    void Update()
    {
        bool open = false;
        int index = 0;
        // Slot 0 is used directly rather than through an enum cast.
        if (!triggerList[index] && relateObj[index].activeSelf)     //副本
        {
            hintObj.SetActive(true);
            return;
        }
        index = (int)EFucGuideType.ENHANCE;
        if (!triggerList[index] && relateObj[index].activeSelf)     //强化
        {
            hintObj.SetActive(true);
            return;
        }
        index = (int)EFucGuideType.HUNDREDTOWER;
        if (!triggerList[index] && relateObj[index].activeSelf && Singleton<ProfileHelper>.Instance.isGameFunctionUnlocked(GAME_FUNCTION_TYPE.FUNCTION_HUNDREDTOWER))     //百层塔
        {
            hintObj.SetActive(true);
            return;
        }
        index = (int)EFucGuideType.ARENA;
        if (!triggerList[index] && relateObj[index].activeSelf && Singleton<ProfileHelper>.Instance.isGameFunctionUnlocked(GAME_FUNCTION_TYPE.FUNCTION_ARENA))     //竞技场
        {
            hintObj.SetActive(true);
            return;
        }
        index = (int)EFucGuideType.PUTON_CLOTH;
        if (!triggerList[index] && relateObj[index].activeSelf)     //穿装备
        {
            hintObj.SetActive(true);
            return;
        }
        index = (int)EFucGuideType.GODARM;
        if (!triggerList[index] && relateObj[index].activeSelf)      //换神兵
        {
            hintObj.SetActive(true);
            return;
        }
        index = (int)EFucGuideType.SYNTHETIC;
        if (!triggerList[index] && relateObj[index].activeSelf)      //宝石池
        {
            hintObj.SetActive(true);
            return;
        }
        index = (int)EFucGuideType.ENHANCE_EUIP;
        if (!triggerList[index] && relateObj[index].activeSelf && Singleton<ProfileHelper>.Instance.isGameFunctionUnlocked(GAME_FUNCTION_TYPE.FUNCITON_ENHANCE_EQUIP))      //强化装备
        {
            hintObj.SetActive(true);
            return;
        }
        index = (int)EFucGuideType.EXTRACT_BLOOD;
        if (!triggerList[index] && relateObj[index].activeSelf && Singleton<ProfileHelper>.Instance.isGameFunctionUnlocked(GAME_FUNCTION_TYPE.FUNCITON_BLOOD))      //抽血
        {
            hintObj.SetActive(true);
            return;
        }
        if (!open)
            hintObj.SetActive(false);
    }

    /// <summary>
    /// Does nothing when there is no live instance or the guide is inactive. The hint is hidden at
    /// once, but the next Update shows it again if another guide is still pending.
    /// </summary>
    public static void SetClick(EFucGuideType type)
    {
        if (FunctionGuide.instance != null && FunctionGuide.instance.isActive)
        {
            int index = (int)type;
            FunctionGuide.instance.triggerList[index] = true;
            FunctionGuide.instance.hintObj.SetActive(false);
        }
    }
}
