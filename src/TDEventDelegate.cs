/// <summary>
/// A GMEventSystem event handler.
/// </summary>
public delegate void TDEventDelegate(EventParam param);
