/// <summary>
/// The procedure while the player is in the game (menu, world map, battles): NetManager sends
/// the heartbeat in it, and the world-map requests go through it.
/// </summary>
public class CGamePro_World : GameProcedureItem
{
	public bool BattleWin;

	public override void Init ()
	{
	}

	public override void Tick ()
	{
	}

	public override void Release ()
	{
	}

	/// <summary>Asks for the tiles within range of a tile.</summary>
	public void getTileInfos (int index, int range, bool bForce = false)
	{
		CGAskWorldTileList msg = new CGAskWorldTileList ();
		msg.setTileIndex (index);
		msg.setTileRadius (range);
		NetManager.GetMe ().SendCSPacket (msg);
	}
}
