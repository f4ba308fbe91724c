/*
 * Every frame, writes the dead hero's name and a localized suffix into a label, and shows or hides
 * its own object on animation start and end events.
 */
using UnityEngine;

public class HeroDieAnim : MonoBehaviour
{
    public UILabel mLabelHero;

    private void Update()
    {
        // A null or empty name leaves the label's previous text unchanged.
        if (!string.IsNullOrEmpty(ssBloodBattleMgr.Instance.mHeroDeadName))
        {
            mLabelHero.text = ssBloodBattleMgr.Instance.mHeroDeadName + Localization.Get("UI_BLOOD_HERO_DEAD");
        }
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
