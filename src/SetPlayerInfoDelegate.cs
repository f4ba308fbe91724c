/// <summary>
/// Receives the player found by WorldGetPlayerNamePopup.
/// </summary>
public delegate void SetPlayerInfoDelegate(BRIEF_THRONE_MEMBER_INFO info);
