/*
 * Shows a popup asking to confirm auto-fighting a tower floor. The parameter object carries the
 * floor and a callback into init, which picks one of two localized texts by whether the manager
 * reports an auto-pass floor. Confirming closes the popup, then runs the stored callback.
 */
using UnityEngine;

public class ConfirmAutoFightParam:PopupParam
{
	public int floor = 0;
	public MenuPopUp.DelegateOKCancelCallBack okCancelDelegate;
	public ConfirmAutoFightParam(int _floor, MenuPopUp.DelegateOKCancelCallBack callback)
	{
		floor = _floor;
		okCancelDelegate = callback;
	}
}
public class UIConfirmAutoFight : PopupBase {
	protected int floor = 0;
    public UILabel lblTitle;
    public UILabel lblContent;

	[HideInInspector]
	protected MenuPopUp.DelegateOKCancelCallBack OnOkCallback = null;
	
	public UIConfirmAutoFight():base(PopupTypes.ePT_HundredTowerConfirmAutoFight)
	{
		
	}
	
	public UIConfirmAutoFight(PopupTypes type)
		:base(type)
	{
		
	}
	public override void init(PopupParam param)
	{
	    // With a null param, floor and callback keep their earlier values.
	    if (param != null)
	    {
	        var confirmParam = param as ConfirmAutoFightParam;
	        floor = confirmParam.floor;
	        OnOkCallback = confirmParam.okCancelDelegate;
	    }

	    // Any value above zero takes the unlocked text, which gets the floor as {0}.
	    int highestFloor = Singleton<HundredTowerManager>.Instance.GetAutoPassFloor();
        
	    if (highestFloor > 0)
	    {
	        string content = Localization.Get("Hundred_Tower_Auto_Fight");
            string formatContent = string.Format(content, floor);
            lblContent.text = formatContent;
	    }
	    else
	    {
            //没有解锁自动挂机的情况,一般不存在
	        int vipLevel = Singleton<HundredTowerManager>.Instance.GetAutoPassFloorVIPLevel();
            string content = Localization.Get("UnlockHundred_Tower_Auto_Fight");
            // This text takes the VIP level as {0} and the floor as {1}.
            string formatContent = string.Format(content, vipLevel, floor);
            lblContent.text = formatContent;
        }
	}

	public override void OnConfirm()
	{
		// The popup closes even when no callback was given.
		Singleton<PopupManager>.Instance.CloseCurrentPopup();
		if (OnOkCallback != null)
		{
			OnOkCallback();
		}
	}

	public override void OnCancel()
	{
		base.OnCancel();
	}
	public virtual void PlayRewardItemSfx()
	{

	}
}
