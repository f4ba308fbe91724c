/// <summary>
/// A defender's hook run on each hit before the damage lands (it may lower the attack values).
/// </summary>
public delegate void DefenseDelegate(HurtDelegateParame param);
