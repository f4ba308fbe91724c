/// <summary>
/// Bundles the start, move and end callbacks for one drag gesture.
/// </summary>
public class DragDelegateParam
{
	public UIEventListener.VoidDelegate	dragStartDlg;
	public UIEventListener.VectorDelegate dragDlg;
	public UIEventListener.VoidDelegate dragEndDlg;
}
