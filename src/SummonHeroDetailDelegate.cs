/// <summary>
/// Runs when the summoned-hero popups are done, so the next reward can be revealed.
/// </summary>
public delegate void SummonHeroDetailDelegate();
