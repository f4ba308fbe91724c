/// <summary>
/// Runs once a share has gone out (the summon result disables its share button).
/// </summary>
public delegate void ShareFinishDelegate();
