/// <summary>
/// Guild tech donation kinds, the ids of the GuildDonateData rows: each slot starts at one of these
/// and may be rolled to the next one or two (GuildDonateManager).
/// </summary>
public enum ACTION_DONATE
{
    STEP_ONE = 1,
    STEP_FOUR = 4,
    STEP_SEVEN = 7,
}
