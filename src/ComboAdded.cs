using UnityEngine;

/// <summary>
/// The combo-reward note on the battle HUD: shown while a combo bonus is on, with the bonus in percent.
/// </summary>
public class ComboAdded : MonoBehaviour
{
    public UILabel rewardLabel;

    [HideInInspector]
    public bool shown;
    [HideInInspector]
    public float rewardNumber;

    public void ShowComboReward(bool show)
    {
        shown = show;
        if (rewardLabel != null)
            rewardLabel.gameObject.SetActive(show);
    }

    public void SetRewardNumber(float factor)
    {
        rewardNumber = factor;
        if (rewardLabel != null)
            rewardLabel.text = "+" + Mathf.RoundToInt(factor * 100f) + "%";
    }
}
