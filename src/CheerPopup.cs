/// <summary>
/// The cheer confirmation: the cheer count text and the reward preview; confirm and cancel hand
/// the answer to the opener's callback, which closes the popup.
/// </summary>
public class CheerPopup : PopupBase
{
    public UILabel lblContent;
    public EquipItem reward;

    private OkCancelDelegate callback;

    public CheerPopup()
        : base(PopupTypes.ePT_CheerPopup)
    {
    }

    public override void init(PopupParam param)
    {
        CheerPopupParam cheerParam = param as CheerPopupParam;
        if (cheerParam == null)
            return;
        callback = cheerParam.callback;
        lblContent.text = cheerParam.content;
        reward.gameObject.SetActive(cheerParam.reward != null);
        if (cheerParam.reward != null)
            reward.initWithRewardData(cheerParam.reward);
    }

    public override void OnConfirm()
    {
        callback(true);
    }

    public override void OnCancel()
    {
        callback(false);
    }
}
