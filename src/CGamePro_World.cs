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

	/// <summary>Asks for one tile of the world map.</summary>
	public void getTileInfo (int x, int y)
	{
		CGAskTileInfo msg = new CGAskTileInfo ();
		msg.setTileIndex (WorldMapHex.Instance.getTileIndex (x, y));
		NetManager.GetMe ().SendCSPacket (msg);
	}

	/// <summary>The tile asked for is in a battle already.</summary>
	public void tileInBattle ()
	{
		Singleton<PromptManager>.Instance.showPrompt (Localization.Get ("UI_WORLD_TILE_IN_BATTLE"));
	}

	/// <summary>Another team is working on the tile asked for.</summary>
	public void tileInManipulate ()
	{
		Singleton<PromptManager>.Instance.showPrompt (Localization.Get ("UI_WORLD_TILE_IN_MANIPULATE"));
	}
}
