using UnityEngine;

/// <summary>
/// One guild logo in GuildLogoPopup: its sprite, a check mark, and the tap listener the popup
/// hooks.
/// </summary>
public class GuildLogoItem : MonoBehaviour
{
    public UISprite spriteLogo;
    public UISprite spriteCheck;
    public UIEventListener eventListener;

    private uint m_ID;

    public uint ID
    {
        get { return m_ID; }
    }

    void Awake()
    {
        eventListener = UIEventListener.Get(gameObject);
    }

    public void showAs(uint id)
    {
        m_ID = id;
        spriteLogo.spriteName = string.Format("icon_juntuan_{0:D2}", id);
        check(false);
    }

    public void check(bool isChecked)
    {
        spriteCheck.gameObject.SetActive(isChecked);
    }
}
