/*
 * Fills one boss row: avatar, localized name and coordinate text, plus the nearby label and button
 * text when the boss is near.
 */
using UnityEngine;

public class ActivityItem : MonoBehaviour {
    public UISprite spriteBG;

    public Avatar bossAvatar;
    
    public UILabel labelName;
    public UILabel labelNearBy;
    public UILabel labelCoord;

    public UISprite btnSprite;
    public UILabel btnLabel;

    public void showAs(int bossID, int tileX,int tileY, bool isNear)
    {
        bossAvatar.showAsBoss(bossID);
        labelName.text = Localization.Get("UI_BOSS_NAME");
        labelNearBy.gameObject.SetActive(isNear);
        labelCoord.text = string.Format("{0}({1},{2})", Localization.Get("UI_MAP_COORD"), tileX, tileY);
        // Only the near case sets the button text; otherwise it keeps its previous value.
        if (isNear)
            btnLabel.text = Localization.Get("UI_ATTACKABLE");
	}
	
    public void OnClick()
    {
	}
}
