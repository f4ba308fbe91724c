/// <summary>
/// Runs when the common tip popup is confirmed.
/// </summary>
public delegate void ConfirmTipDelegate();
