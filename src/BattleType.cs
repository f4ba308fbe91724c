/// <summary>
/// Kind of battle, sent as a byte in the battle packets. BATTLE_BLOOD is the blood-copy battle under
/// the name the pause menu and GameUtil use.
/// </summary>
public enum BattleType
{
    BATTLE_NORMAL = 0,
    BATTLE_HERO_TRIAL = 1,
    BATTLE_MOBA = 2,
    BATTLE_ARENA = 3,
    BATTLE_BLOOD_COPY = 4,
    BATTLE_BLOOD = BATTLE_BLOOD_COPY,
    BATTLE_WORLD = 5,
    BATTLE_WORLDMAP_BOSS = 6,
    BATTLE_TOWER = 7,
    BATTLE_WORLD_BOSS = 8,
    BATTLE_TOPARENA = 9,
    BATTLE_GUIDE = 10,
}
