using UnityEngine;

/// <summary>
/// The level choice of the battle menu: a row for each level of the level table (its name), and a
/// tap on a row asks that level with the player's heroes, when the player may fight it.
/// </summary>
public class DungeonSelectNew : PopupBase
{
    public DungeonSelectNew() : base(PopupTypes.ePT_DungeonSelectNew)
    {
    }

    public override void init(PopupParam param)
    {
        FunctionGuide.SetClick(EFucGuideType.DUNGEON);
        for (int id = 1; ; id++)
        {
            RESINFO.LevelConfigData level = Singleton<ProfileHelper>.Instance.getLevelConfig(id);
            if (level == null)
                break;
            GameObject row = new GameObject("Level" + id);
            row.transform.parent = transform;
            row.AddComponent<UILabel>().text = Localization.Get(StringUtility.UTF8BytesToString(ref level.szName));
            int levelId = id;
            UIEventListener.Get(row).onClick = delegate { OnLevelClick(levelId); };
        }
    }

    /// <summary>A refused level shows its prompt (CanFightMission); a granted one loads its scene.</summary>
    public void OnLevelClick(int levelId)
    {
        if (!Singleton<PlayerProfile>.Instance.CanFightMission(levelId))
            return;
        Singleton<BattleManager>.Instance.AskEnterBattle(BattleType.BATTLE_NORMAL, levelId);
    }
}
