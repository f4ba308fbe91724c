/// <summary>
/// Opens WorldGetPlayerNamePopup with the callback that gets the player looked up by number.
/// </summary>
public class WorldGetPlayerNameParam : PopupParam
{
    public SetPlayerInfoDelegate onSetPlayerInfo;

    public WorldGetPlayerNameParam(SetPlayerInfoDelegate onSet)
    {
        onSetPlayerInfo = onSet;
    }
}
