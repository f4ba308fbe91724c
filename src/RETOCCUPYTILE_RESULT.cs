/// <summary>Answer to an occupy request: not possible, the tile is in a battle or being worked on, won, lost.</summary>
public enum RETOCCUPYTILE_RESULT
{
	RETOCCUPYTILE_CANT,
	RETOCCUPYTILE_OCCUPYING,
	RETOCCUPYTILE_MANIPULATING,
	RETOCCUPYTILE_SUCCESS,
	RETOCCUPYTILE_FAILED,
}
