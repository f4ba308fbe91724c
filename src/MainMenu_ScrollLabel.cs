/*
 * Coordinates the icons under IconParent so that a clicked icon becomes the only selected one.
 * Each frame Update looks for the first icon whose ManualChanged flag is set and deselects the
 * rest. It scales the selected icon by MainEnlargeFactor and its immediate neighbours by
 * NearEnlargeFactor, and swaps two background objects to match. BgClicked clicks the selected icon
 * again, which toggles it off through the same path.
 */
using UnityEngine;

public class MainMenu_ScrollLabel : MonoBehaviour 
{
    public BtnEffectType SelectedSfx;

    public GameObject BgBefore;
    public GameObject BgAfter;

    public Transform IconParent;
    private MainMenu_Icon[] Icons;

	void Awake()
	{
		Icons = IconParent.GetComponentsInChildren<MainMenu_Icon>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        MainMenu_Icon manualChangeIcon = null;
        int manualChangeIdx = -1;
		foreach(MainMenu_Icon icon in Icons)
        {
            // The counter is incremented before the check, so after the break it holds the index
            // of the flagged icon.
            manualChangeIdx ++;
            if (icon.ManualChanged)
            {
                manualChangeIcon = icon;
                break;
            }
        }
        bool bManualChace = manualChangeIcon != null;
        if (bManualChace)
        {
			for (int i = 0; i < Icons.Length; ++i)
			{
				MainMenu_Icon icon = Icons[i];
				if (icon != manualChangeIcon)
				{
					icon.SetSelected(false);
                    //set icon scale
                    Vector3 iconScale = Vector3.one * 1.0f;
                    if (manualChangeIcon.IsSelected)
                    {
                        if (i == manualChangeIdx - 1 || i == manualChangeIdx + 1)
                        {
                            iconScale *= NearEnlargeFactor;
                        }
                    }
                    icon.transform.localScale = iconScale;
				}
				else
				{
					// Passing the icon's own state only clears ManualChanged, so the click is
					// handled once.
					icon.SetSelected(icon.IsSelected);
                    //set icon scale
                    Vector3 iconScale = Vector3.one * 1.0f;
                    if (icon.IsSelected)
                    {
                        iconScale *= MainEnlargeFactor;
                    }
                    icon.transform.localScale = iconScale;
				}
			}

			if (BgBefore != null)
			{
				BgBefore.SetActive(!manualChangeIcon.IsSelected);
			}
			if (BgAfter != null)
			{
				BgAfter.SetActive(manualChangeIcon.IsSelected);
			}
        }
	}

	public void BgClicked()
	{
		MainMenu_Icon selectedIcon = null;
		foreach (MainMenu_Icon icon in Icons)
		{
			if (icon.IsSelected)
			{
				selectedIcon = icon;
				break;
			}
		}
		if (selectedIcon != null)
		{
			selectedIcon.OnClick();
		}
	}

    public float MainEnlargeFactor = 1.0f;
    public float NearEnlargeFactor = 1.0f;	
}
