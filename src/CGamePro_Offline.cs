/// <summary>
/// Offline procedure whose Init, Tick and Release do nothing.
/// </summary>
public class CGamePro_Offline :GameProcedureItem{

	public CGamePro_Offline()
	{
	}

	public override void Init()
	{

	}

	public override void Tick()
	{
    }

	public override void Release()
	{

    }
}
