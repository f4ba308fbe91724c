/// <summary>
/// Kind of a drop table slot: a character (hero below id 2000, item from 2000) or a nested drop
/// table.
/// </summary>
public enum BATTLE_DROP_TYPE
{
    EDT_CHARBASE_ID = 0,
    EDT_DROP_ID = 1,
}
