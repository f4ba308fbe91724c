/// <summary>A stage of the game's flow (login, change scene, world); the active one is ticked each frame.</summary>
public abstract class GameProcedureItem
{
	public abstract void Init ();
	public abstract void Tick ();
	public abstract void Release ();
}
