/// <summary>
/// Repeats a summon purchase (the result popup's retake button).
/// </summary>
public delegate void SummonItemDelegate();
