/*
 * WorldRuleParam carries a rule type and body text; WorldRulePopup picks a title sprite from the
 * type, shows the text and scrolls back to the top.
 */
using UnityEngine;

public class WorldRuleParam : PopupParam
{
    public WorldRuleTypes ruleType;
    public string text;

    public WorldRuleParam(WorldRuleTypes rType, string t)
    {
        ruleType = rType;
        text = t;
    }
}

public class WorldRulePopup : PopupBase
{
    public UISprite spriteTitle;

    public UIScrollView scrollView;

    public UILabel contentLabel;

    public WorldRulePopup()
        : base(PopupTypes.ePT_WorldRules)
    {

    }

    public override void init(PopupParam param)
    {
        // Any other param type leaves the title and text as they were.
        if (param is WorldRuleParam)
        {
            WorldRuleParam wrp = param as WorldRuleParam;
            // A rule type not listed here keeps the previous title sprite while still updating the
            // text.
            switch (wrp.ruleType)
            {
                case WorldRuleTypes.eWRT_BaseRule:
                    spriteTitle.spriteName = "Word_02";
                    break;
                case WorldRuleTypes.eWRT_ActivityRule:
                    spriteTitle.spriteName = "Word_01";
                    break;
                case WorldRuleTypes.eWRT_GuildMineRule:
                    spriteTitle.spriteName = "Word_107";
                    break;
            }

            contentLabel.text = wrp.text;
            // Reset runs after the text is set, so the new content starts scrolled to the top.
            scrollView.ResetPosition();
        }
    }
}
