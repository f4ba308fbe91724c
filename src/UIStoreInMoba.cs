/// <summary>
/// The in-match store popup (not in this code base; it stays a blank placeholder); it holds its
/// store list.
/// </summary>
public class UIStoreInMoba : PopupBase
{
    public UIStore storeItem;

    public UIStoreInMoba()
        : base(PopupTypes.ePT_StoreInMoba)
    {
    }
}
