using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One hex tile of the world map (x, y; index = y * 420 + x) as the server described it: owner,
/// mission (monster/activity/tower tiles), castle flag, defending heroes and the scene object
/// showing it.
/// </summary>
public class WorldTileHex
{
    /// <summary>Mission ids of tower (throne) tiles.</summary>
    public const int TOWER_MISSION_MIN = 200;

    public int x;
    public int y;
    public bool isCastle;
    public long playerID;
    public uint guildID;
    public int missionID;
    public bool hasHint;
    public bool outlineTwinkle;
    public List<HERO_BRIEF_INFO> defenceHeroesData = new List<HERO_BRIEF_INFO>();
    public GameObject tileObj;

    public WorldTileHex(int x, int y)
    {
        this.x = x;
        this.y = y;
    }

    public bool isTower()
    {
        return missionID >= TOWER_MISSION_MIN;
    }

    public void clearOutlineTwinkle()
    {
        outlineTwinkle = false;
    }
}
