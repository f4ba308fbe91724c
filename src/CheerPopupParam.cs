/// <summary>
/// Opens the cheer popup: the reward preview (null when none), the confirm/cancel answer and the
/// text with the cheer count.
/// </summary>
public class CheerPopupParam : PopupParam
{
    public REWARD_ITEM reward;
    public OkCancelDelegate callback;
    public string content;

    public CheerPopupParam(REWARD_ITEM reward, OkCancelDelegate callback, string content)
    {
        this.reward = reward;
        this.callback = callback;
        this.content = content;
    }
}
