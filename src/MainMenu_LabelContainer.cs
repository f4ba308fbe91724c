/*
 * Keeps at most one label in a group selected and restores the last chosen label each time the
 * group is enabled. Labels mark clicks through ManualChanged, and Update polls for the first
 * marked label, deselects the others and remembers it as current. The object hides itself in
 * Awake, so it takes effect only once something activates it.
 */
using UnityEngine;

public class MainMenu_LabelContainer : MonoBehaviour
{
    public MainMenu_Label[] Labels;
    public bool TriggerSubMenu = true;

    [HideInInspector]
    public bool ManualChanged = false;
    private bool isSelected = false;
    public bool IsSelected
    {
        get
        {
            return isSelected;
        }
    }

    private MainMenu_Label currLabel;
    void Awake()
    {
        if (Labels != null && Labels.Length > 0)
        {
            currLabel = Labels[0];
        }
        gameObject.SetActive(false);
    }

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        MainMenu_Label manualChangeLabel = null;
        foreach (MainMenu_Label label in Labels)
        {
            if (label.ManualChanged)
            {
                manualChangeLabel = label;
                break;
            }
        }
        bool bManualChace = manualChangeLabel != null;
        if (bManualChace)
        {
            foreach (MainMenu_Label label in Labels)
            {
                if(label != manualChangeLabel)
                {
                    label.SetSelected(false);
                }
                else
                {
                    currLabel = label;
                    // Passing the label's own state changes nothing visible but clears its
                    // ManualChanged flag, so the same click is not handled again next frame.
                    label.SetSelected(label.IsSelected);
                }
            }
        }
	}

    void OnEnable()
    {
        if (Labels != null && Labels.Length > 0)
        {
            DisableAll();
            if (!TriggerSubMenu)
            {
                // With TriggerSubMenu off the remembered label is dropped, so enabling the group
                // leaves every label unselected.
                currLabel = null;
            }
            if (currLabel != null)
            {
                currLabel.SetSelected(true);
            }
        }
    }

    void OnDisable()
    {
        if (Labels != null)
        {
            DisableAll();
        }
    }

    public void DisableAll()
    {
        foreach (MainMenu_Label label in Labels)
        {
            label.SetSelected(false);
        }
    }

    public void selectLabel(int labelIdx)
    {
        if (labelIdx >= 0 && labelIdx < Labels.Length)
        {
            Labels[labelIdx].OnClick();
        }
    }
}
