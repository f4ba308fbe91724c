/*
 * Every frame, writes the current blood-battle wave into a label, and shows or hides its own
 * object when animation events report the animation's start and end.
 */
using UnityEngine;

public class BloodBattleAnim : MonoBehaviour
{
    public UILabel mLabelWaveNum;

    private void Update()
    {
        // The stored wave counter is shown plus one, so a stored 0 reads as wave 1.
        int waveNumber = 0;
        if (ssGameWorld.Instance.IsNormalLevelBlood2())
        {
            waveNumber = ssGameWorld.Instance.mIntWaveNumber + 1;
        }
        else
        {
            waveNumber = ssBloodBattleMgr.Instance.mIntWaveNumber + 1;
        }
        mLabelWaveNum.text = string.Format(Localization.Get("UI_BLOOD_WAVE"), waveNumber);
    }

    public void OnAnimStart()
    {
        base.gameObject.SetActive(true);
    }

    public void OnAnimEnd()
    {
        base.gameObject.SetActive(false);
    }
}
