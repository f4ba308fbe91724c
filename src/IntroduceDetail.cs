using UnityEngine;

/// <summary>
/// The skill description panel shown on a long press of a battle skill button: the skill's name
/// and text for the hero's skill slot (skill ids are hero id * 10 + slot, as in the summon hero
/// detail).
/// </summary>
public class IntroduceDetail : MonoBehaviour
{
    public UILabel lblName;
    public UILabel lblDesc;

    public void Set(int playerID, int skillIndex)
    {
        int skillId = playerID * 10 + skillIndex;
        lblName.text = Localization.Get("SkillName_" + skillId);
        lblDesc.text = Localization.Get("SkillDesc_" + skillId);
    }
}
