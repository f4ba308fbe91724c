/// <summary>
/// Opens the VIP tip popup (ePT_VipTip) on the VIP right the player ran out of.
/// </summary>
public class VipTipParam : PopupParam
{
    public VIP_RIGHT_TYPE rightType;

    public VipTipParam(VIP_RIGHT_TYPE type)
    {
        rightType = type;
    }
}
