/// <summary>Kinds of battle whose end (CGAskEndBattle) carries extra fields.</summary>
public enum PET_BATTLE_TYPE
{
	BATTLE_TYPE_PRACTICE,
	BATTLE_TYPE_BOSS_BATTLE,
	// The blood copy (BattleType.BATTLE_BLOOD_COPY): its end carries the heroes' losses.
	BATTLE_TYPE_COMPETITOR = 4,
}
