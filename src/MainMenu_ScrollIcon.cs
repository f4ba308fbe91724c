/*
 * Lets the player drag a finger along a vertical column of icons, enlarging icons near the touch
 * and selecting the one nearest to it. While pressed, Update tracks the finger recorded in
 * OnPress; after release it eases the other icons toward the scale their distance from the
 * selected icon gives. Selection changes play a sound once per newly selected icon and swap two
 * background objects, and the banner shows only while no icon is selected and no popup is open.
 * BgClicked deselects everything, resets scales and clears any recorded popup.
 */
using UnityEngine;

public class MainMenu_ScrollIcon : MonoBehaviour
{
    public BtnEffectType SelectedSfx;

	//主界面刷新
	public GameObject BgBefore;
	public GameObject BgAfter;
    public GameObject ConBanner;

    public MainMenu_Icon[] Icons;

    public float MainEnlargeFactor = 0.5f;

    public float DecayDistance = 0.3f;

    /// <summary>
    /// Id of the finger that began the press; GetTouchPosition reads only this touch.
    /// </summary>
    private int fingerId = 0;
    
    private MainMenu_Icon currIcon;

    private bool IsScrollBegin = false;

    void OnPress(bool isPressed)
    {
        IsScrollBegin = isPressed;
        if (isPressed && Input.touchCount > 0)
        {
            // The last touch in the list is taken as the finger that just pressed.
            int Idx = Input.touches.Length - 1;
            fingerId = Input.GetTouch(Idx).fingerId;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (IsScrollBegin)
        {
            UpdateTouch();
        }
        else
        {
            FixScale();
        }
        if (currIcon != null || Singleton<PopupManager>.Instance.hasAnyPopup())
            ShowBanner(false);
        else
            ShowBanner(true);
    }

    public void UpdateTouch()
    {
        Vector3 TouchPos = GetTouchPosition();
        Camera MainCam = UICamera.mainCamera;
        Vector3 WorldPos = MainCam.ScreenToWorldPoint(TouchPos);

        MainMenu_Icon showIcon = null;

        // Distances are world-space y offsets, so the screen height in pixels serves as a large
        // starting minimum; with no icons showIcon stays null and nothing is selected.
        float minDis = Screen.height;
        for (int i = 0; i < Icons.Length; ++i)
        {
            float dis = Mathf.Abs(Icons[i].transform.position.y - WorldPos.y);
            SetScale(Icons[i].transform, dis);
            if (dis < minDis)
            {
                minDis = dis;
                showIcon = Icons[i];
            }
        }

        for (int i = 0; i < Icons.Length; ++i)
        {
            MainMenu_Icon icon = Icons[i];
            if (icon != showIcon)
            {
                icon.SetSelected(false);
            }
            else
            {
                icon.SetSelected(true);
                // The selected icon goes back to unit scale after SetScale enlarged it in the loop
                // above.
                icon.transform.localScale = Vector3.one;
                if (icon != currIcon)
                {
                    ssAudioManager.PlayButtonSfx(SelectedSfx);
                }
            }
        }
        currIcon = showIcon;
        ShowBg();
    }

    private void FixScale()
    {
        if (currIcon == null)
            return;
        float currPos = currIcon.transform.position.y;
        foreach (MainMenu_Icon icon in Icons)
        {
            if (icon == currIcon)
                continue;
            Transform iconTransform = icon.transform;
            float offsetDistance = Mathf.Abs(iconTransform.position.y - currPos);
            Vector3 expectScale = CalculateScale(iconTransform, offsetDistance);
            // Lerping by deltaTime moves each icon part of the way per frame, so the scales
            // approach their targets gradually.
            Vector3 scale = Vector3.Lerp(iconTransform.localScale, expectScale, Time.deltaTime);
            iconTransform.localScale = scale;
        }
    }

    public bool selectIcon(int iconIdx)
    {
        if (iconIdx >= 0 && iconIdx < Icons.Length)
        {
            for (int i = 0; i < Icons.Length; ++i)
            {
                MainMenu_Icon icon = Icons[i];
                if (i != iconIdx)
                {
                    icon.SetSelected(false);
                }
                else
                {
                    icon.SetSelected(true);
                    icon.transform.localScale = Vector3.one;
                    if (icon != currIcon)
                    {
                        ssAudioManager.PlayButtonSfx(SelectedSfx);
                    }
                    currIcon = icon;
                }
            }

            ShowBg();
            return true;

        }
        return false;
    }

    public void BgClicked()
    {
        if (currIcon != null)
        {
            currIcon.SetSelected(false);
            currIcon = null;
            ShowBg();
            foreach (MainMenu_Icon icon in Icons)
            {
                // A negative distance falls outside the enlarge range, so every icon returns to
                // unit scale.
                SetScale(icon.transform, -1);
            }
            PopupBase popup = MainMenu.Instance().lastShownPopup;
            if (popup != null)
            {
                Singleton<PopupManager>.Instance.ClearAllPopups();
                MainMenu.Instance().lastShownPopup = null;
            }
        }
    }

    void ShowBanner(bool show)
    {
        ConBanner.SetActive(show);
    }

    private Vector3 GetTouchPosition()
    {
        // If the tracked finger is no longer in the list, the position stays at (1, 1), and the z
        // of 1 is used by ScreenToWorldPoint as the distance from the camera.
        Vector3 Pos = Vector3.one;
        Touch[] Touches = Input.touches;
        foreach (Touch touch in Touches)
        {
            if (touch.fingerId == fingerId)
            {
                Pos.x = touch.position.x;
                Pos.y = touch.position.y;
            }
        }

        return Pos;
    }

    void ShowBg()
    {
        if (BgBefore != null)
        {
            BgBefore.SetActive(currIcon == null);
        }
        if (BgAfter != null)
        {
            BgAfter.SetActive(currIcon != null);
        }
    }

    private void SetScale(Transform iconTrans, float offsetDistance)
    {
        Vector3 scale = CalculateScale(iconTrans, offsetDistance);
        iconTrans.localScale = scale;
    }

    private Vector3 CalculateScale(Transform iconTrans, float offsetDistance)
    {
        Vector3 scale = Vector3.one;
        // Example: with DecayDistance 0.3 and MainEnlargeFactor 0.5, an offset of 0.15 gives 1 +
        // 0.5 × 0.15 / 0.3 = 1.25; offset 0 gives 1.5, and anything above 0.3 or negative gives 1.
        if (offsetDistance >= 0 && offsetDistance <= DecayDistance)
            scale *= 1 + MainEnlargeFactor * (DecayDistance - offsetDistance) / DecayDistance;
        return scale;
    }
}
