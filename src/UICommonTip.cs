/// <summary>
/// CommonTipParam carries a message and a confirm callback into UICommonTip. UICommonTip shows the
/// message under a localized title, and OnClick runs the callback, if one is set, before OnCancel
/// from the base popup.
/// </summary>
public class CommonTipParam : PopupParam {
    public string tip;
    public ConfirmTipDelegate onConfirm;
}

public class UICommonTip : PopupBase {
    public ConfirmTipDelegate onConfirm;

    public UILabel lblTitle;
    public UILabel lblContent;
	public UICommonTip() : base(PopupTypes.ePT_CommonTip) {}
    public override void init(PopupParam param) {
        if (param != null) {
            CommonTipParam realParam = param as CommonTipParam;
            lblTitle.text = Localization.Get("VIP_Buy_Title");
            lblContent.text = realParam.tip;
            onConfirm = realParam.onConfirm;
        }
    }

    public void OnClick(){
        if (onConfirm != null) {
            onConfirm();
        }
        OnCancel();
    }
}
