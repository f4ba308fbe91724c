using UnityEngine;

/// <summary>
/// The diamond purchase screen: a row per diamond package (its title, diamonds and price); a row
/// buys its package through PinotSDKHelper, which holds the store's answer.
/// </summary>
public class Recharge : PopupBase
{
    public UIGrid grid;

    public Recharge()
        : base(PopupTypes.ePT_Recharge)
    {
    }

    public override void init(PopupParam param)
    {
        foreach (RESINFO.DiamondPackage package in Singleton<ProfileHelper>.Instance.GetDiamondPackages())
        {
            RESINFO.DiamondPackage bought = package;
            GameObject row = UIMainMenu.Child(grid.gameObject, "Package" + package.iDiamondPackageID);
            row.AddComponent<UILabel>().text = Localization.Get(StringUtility.UTF8BytesToString(ref package.szTitle)) + ": " + package.iGetDiamond + "  " + package.fChargePrice;
            UIEventListener.Get(row).onClick = delegate { PinotSDKHelper.Instance.Purchase(bought.iDiamondPackageID.ToString(), bought.fChargePrice, false); };
        }
        grid.Reposition();
    }
}
