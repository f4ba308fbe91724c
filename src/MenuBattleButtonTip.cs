/*
 * Alternates a battle button tip: after idleTime seconds hidden it shows text from
 * MainMenuTipManager, and after showTime seconds visible it hides. Any open popup hides it and
 * restarts the timer; players above activeLevel have the object disabled at Start.
 */
using UnityEngine;

public class MenuBattleButtonTip : MonoBehaviour
{
	public GameObject objectTip;
	public UILabel lblTip;

    public float idleTime = 10f;
    public float showTime = 10f;

    public int activeLevel = 40;     

	bool isActive = false;
	float elapseTime = 0f;
	// Use this for initialization
	void Start ()
    {
        int userLevel = (int)PlayerProfile.Instance.getLevel();
        if (userLevel > activeLevel)
        {
            gameObject.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (PopupManager.Instance.hasAnyPopup())
        {
            HideTip();
            return;
        }

		// With both times at 10, the tip shows on the first frame past 10 seconds, the timer
		// resets to 0, and it hides on the first frame past another 10.
		elapseTime += Time.deltaTime;
		if (isActive)
		{
			if (elapseTime > showTime)
			{
				HideTip();
			}
		}
		else
		{
			if (elapseTime > idleTime)
			{
				ShowTip();
			}
		}
	}

	void ShowTip()
	{
		isActive = true;
		elapseTime = 0f;
		objectTip.SetActive(true);
		string tip = string.Empty;
        MainMenuTipManager.Instance.GetBattleBattleContext(ref tip);
		lblTip.text = tip;
	}

	void HideTip()
	{
		isActive = false;
		elapseTime = 0f;

		objectTip.SetActive(false);
	}
}
