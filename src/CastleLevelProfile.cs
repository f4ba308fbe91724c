/*
 * Stores the castle level and, for 31 level-up conditions, a finished flag and a progress value,
 * unpacked from a server bitmask and array.
 */
using UnityEngine;
public class CastleLevelProfile
{
    public int castleLevel;
    public bool[] finished = new bool[31];
    public ushort[] condData = new ushort[31];

    public CastleLevelProfile()
    {

    }

    public void SetCastleLevelupInfo(int castleLvl, uint finishCond, ushort[] condData)
    {
        castleLevel = castleLvl;
        for (int i = 0; i < 31; ++i)
        {
            this.finished[i] = false;
            this.condData[i] = 0;
            // Bit i of finishCond marks condition i finished, so finishCond 5 (binary 101)
            // finishes conditions 0 and 2. condData must hold at least 31 entries.
            if ((finishCond & 1 << i) != 0)
                this.finished[i] = true;
            this.condData[i] = condData[i];
        }
    }

    public int GetCastleLevel()
    {
        return castleLevel;
    }

    public bool IsCondFinished(int condIndex)
    {
        // An index outside 0 to 30 returns false here and 0 from GetCondData.
        if (condIndex < 0 || condIndex >= 31)
        {
            return false;
        }
        return finished[condIndex];
    }

    public ushort GetCondData(int condIndex)
    {
        if (condIndex < 0 || condIndex >= 31)
        {
            return 0;
        }
        return condData[condIndex];
    }
}
