/// <summary>
/// Callback signature that receives a Timer and returns nothing.
/// </summary>
public delegate void TimerDelegate(Timer timer);
