using UnityEngine;

/// <summary>
/// A team marching on the world map between two tiles. A tap on it opens the plunder popup, where
/// speeding it up or recalling it is asked from the server as an expedition act on the line's
/// target tile.
/// </summary>
public class PlunderLine : MonoBehaviour
{
    public PlunderLineTypes LineType;
    public uint startTime;
    public int sourceTileIndex;
    public int targetTileIndex;

    void OnClick()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldPlunder, new WorldPlunderParam(this, LineType));
    }

    public void excuteSpeedUp(WORLD_EXPEDITION_ACT act)
    {
        CGWorldExpedAct packet = new CGWorldExpedAct();
        packet.setType((int)act);
        packet.setTileIndex(targetTileIndex);
        NetManager.GetMe().SendCSPacket(packet);
    }

    public void excuteRetreat()
    {
        CGWorldExpedAct packet = new CGWorldExpedAct();
        packet.setType((int)WORLD_EXPEDITION_ACT.WORLD_EXPEDITION_RETREAT);
        packet.setTileIndex(targetTileIndex);
        NetManager.GetMe().SendCSPacket(packet);
    }
}
