/*
 * Spreads monsters around a player by splitting the circle around the player into 32 direction
 * slots of 11.25° each, and counting in m_isUsed how many monsters each slot has been given.
 * GetDirPos finds the monster's bearing from the player and takes the slots within 22.5° either
 * side. GetBestPos and GetMinIndex then claim the least used slot in that window, starting from
 * its middle. If no other monster is in that slot or next to it, the monster keeps its own
 * position; otherwise it goes to the slot direction at fMinDist from the player. Counts persist
 * across calls until ResetUsedDir.
 */
using UnityEngine;

public class AvoidOverlap
{
    public enum PARAM_DEFINE
    {
        MAX_FRACTION = 32,
        MAX_MOVETIMES = 4,
        MAX_USEDTIMES = 255,
    }

    /// <summary>
    /// Per-slot claim counts, kept below 255 by GetMinIndex.
    /// </summary>
    private byte[] m_isUsed = new byte[(int)PARAM_DEFINE.MAX_FRACTION];
    private float[] m_fCos = new float[(int)PARAM_DEFINE.MAX_FRACTION];
    private float[] m_fSin = new float[(int)PARAM_DEFINE.MAX_FRACTION];

    /**
     * 初始化，将m_isUsed中的每个值都置为0
     * */
    public AvoidOverlap()
    {
        for (int i = 0; i < (int)PARAM_DEFINE.MAX_FRACTION; i++)
        {
            m_isUsed[i] = 0;
        }
        InitCosSin();
    }

    /**
     * 获取分派之后的位置
     * params:
     * "rTar" - 目标位置
     * "rMonsterPos" - 怪物所在位置
     * "rPlayerPos" - 玩家所在位置
     * "fMaxDist" - 怪物与玩家之间的最大距离
     * "fMinDist" - 描述怪物与玩家之间的距离之后，怪兽的降落点距离玩家的距离
     * */
    public void GetDirPos(ref Vector3 rTar, Vector3 rMonsterPos, Vector3 rPlayerPos, float fMaxDist, float fMinDist)
    {
        // At zero distance the player position is returned and no slot is claimed.
        rTar = rPlayerPos;
        int nStartIndex = 0;
        int nEndIndex = 0;
        int nPosIndex = 0;
        float fDir_X = rMonsterPos.x - rPlayerPos.x; // 怪兽与玩家之间距离的X轴
        float fDir_Z = rMonsterPos.z - rPlayerPos.z; // 怪兽与玩家之间距离的Z轴
        float fTotalDist = Mathf.Sqrt(fDir_X * fDir_X + fDir_Z * fDir_Z); // 怪兽与玩家之间的距离
        if (fTotalDist < 0.001f)
        {
            return;
        }
        float cos = fDir_Z / fTotalDist;

        // angle ends as the monster's bearing from the player, from +X toward +Z, in [0, 2π).
        // Example: dx = -1, dz = 1 gives ratio 0.707 and asin π/4, and since dx < 0 it becomes
        // 3π/4.
        float angle = Mathf.Asin(cos);
        /*
         * angle值大于0，角度在1和2象限之间
         */
        if (angle >= 0 && fDir_X < 0)
        {
            angle = Mathf.PI - angle;
        }
        else if (angle < 0 && fDir_X < 0)
        {
            /*
             * angle小于0，角度在3和4象限之间
             */
            angle = -Mathf.PI - angle;
        }

        if (angle < 0)
        {
            angle += 2 * Mathf.PI;
        }

        // Window of ±π/8 wrapped into range. Example: angle 0.1 gives start 5.990 and end 0.493,
        // which GetIndex maps to slots 31 and 3, so the window crosses slot 0.
        float fPiStepStart = angle - Mathf.PI / 8/* 22.5°*/;
        fPiStepStart = fPiStepStart > 0 ? fPiStepStart : 2 * Mathf.PI/*360°*/ + fPiStepStart;
        float fPiStepEnd = angle + Mathf.PI / 8/* 22.5°*/;
        fPiStepEnd = fPiStepEnd > 2 * Mathf.PI ? fPiStepEnd - 2 * Mathf.PI : fPiStepEnd;

        nStartIndex = GetIndex(fPiStepStart);
        nEndIndex = GetIndex(fPiStepEnd);

        int nUsedCount = 0;
        nPosIndex = GetBestPos(nStartIndex, nEndIndex, ref nUsedCount);

        // Counts already include this monster's claim.
        if (!HaveMonsterNearly(nPosIndex))
        {
            rTar = rMonsterPos;
            return;
        }
        // Slot i lies at angle i·2π/32; slot 8, for example, places the target fMinDist along +Z.
        rTar.x = rPlayerPos.x + fMinDist * GetCos(nPosIndex);
        rTar.z = rPlayerPos.z + fMinDist * GetSin(nPosIndex); 
    }

    /**
     * 重置怪兽使用的方向数组
     * */
    public void ResetUsedDir()
    {
        for (int i = 0; i < (int)PARAM_DEFINE.MAX_FRACTION; i++)
        {
            m_isUsed[i] = 0;
        }
    }

    /**
     * 获取最小值的下标
     * params:
     * */
    protected int GetMinIndex(int nStart, int nEnd, ref int nMinIndex, ref int nUsedCount /*指定范围内的怪物位置使用数，大于0，表示一个方向位置予被分配使用*/)
    {
        // Scans even offsets from nStart, then odd ones. Only a strictly lower count replaces
        // nMinIndex, so the incoming middle slot wins ties. nUsedCount gains one per occupied slot
        // seen. The chosen slot is claimed by incrementing it, and a count reaching 255 is reset
        // to 0.
        for (int i = nStart; i <= nEnd; i += 2)
        {
            if (m_isUsed[nMinIndex] > m_isUsed[i])
            {
                nMinIndex = i;
            }
            if (m_isUsed[i] != 0)
            {
                nUsedCount = nUsedCount + 1;
            }
        }

        for (int i = nStart+1; i <= nEnd; i += 2)
        {
            if (m_isUsed[nMinIndex] > m_isUsed[i])
            {
                nMinIndex = i;
            }
            if (m_isUsed[i] != 0)
            {
                nUsedCount = nUsedCount + 1;
            }
        }

        ++m_isUsed[nMinIndex];
        if (m_isUsed[nMinIndex] == (int)PARAM_DEFINE.MAX_USEDTIMES)
        {
            m_isUsed[nMinIndex] = 0;
        }

        return nMinIndex;
    }

    /**
     * 找到合适的方向
     * params:
     * "nStartIndex" - 怪兽可选方向的开始下标
     * "nEndIndex" - 怪兽可选方向的结束下标
     * "nUsedCount" - nStartIndex和nEndIndex之间被选方向数
     * 利用GetMinIndex获取最终的选择方向
     * */
    private int GetBestPos(int nStartIndex, int nEndIndex, ref int nUsedCount)
    {
        int outPosIndex = 0;
        int minIndex = nStartIndex;
        // Middle of the window, wrapping past slot 0: for start 31 and end 3 it is (3-31+32)/2 =
        // 2, so minIndex 33 wraps to 1.
        int tempMid = (nEndIndex - nStartIndex > 0) ? (nEndIndex - nStartIndex) / 2 : (nEndIndex - nStartIndex + (int)PARAM_DEFINE.MAX_FRACTION) / 2;
        minIndex += tempMid;
        if (minIndex >= (int)PARAM_DEFINE.MAX_FRACTION)
        {
            minIndex = minIndex - (int)PARAM_DEFINE.MAX_FRACTION;
        }
        
        // A wrapped window is searched as 0..end and start..31. Both calls claim a slot, so the
        // one not chosen is decremented back; the lower count wins, ties going to the 0..end part.
        bool blSpecial = nStartIndex > nEndIndex;
        if (blSpecial)
        {
            int indexFirst = GetMinIndex(0, nEndIndex, ref minIndex, ref nUsedCount);
            int indexSecond = GetMinIndex(nStartIndex, (int)PARAM_DEFINE.MAX_FRACTION - 1, ref minIndex, ref nUsedCount);
            if (m_isUsed[indexFirst] > m_isUsed[indexSecond])
            {
                outPosIndex = indexSecond;
                m_isUsed[indexFirst]--;
            }
            else
            {
                outPosIndex = indexFirst;
                m_isUsed[indexSecond]--;
            }

        }
        else
        {
            outPosIndex = GetMinIndex(nStartIndex, nEndIndex, ref minIndex, ref nUsedCount);
        }

        return outPosIndex;
    }

    /**
     * 为了实现怪物在移动过程中如果发生碰撞的规避方式
     * */
    private int GetPosIfNoMonster(float fvalue)
    {
        // Finds the first slot at or above fvalue and the one below it. Returns the nearer of the
        // two only if both and their outer neighbours are unclaimed, else -1; -1 also when fvalue
        // lies past every slot.
        for (int i = 0; i < (int)PARAM_DEFINE.MAX_FRACTION; i++)
        {
            if (2 * i * Mathf.PI / (int)PARAM_DEFINE.MAX_FRACTION >= fvalue)
            {
                float fR1 = Mathf.Abs(2 * i * Mathf.PI / (int)PARAM_DEFINE.MAX_FRACTION - fvalue);
                int index = i - 1 < 0 ? (int)PARAM_DEFINE.MAX_FRACTION - 1 : i - 1;
                float fR2 = Mathf.Abs(2 * index * Mathf.PI / (int)PARAM_DEFINE.MAX_FRACTION - fvalue);
                int nUp = i + 1 > (int)PARAM_DEFINE.MAX_FRACTION - 1 ? (int)PARAM_DEFINE.MAX_FRACTION - i - 1 : i + 1;
                int nLeft = index - 1 < 0 ? (int)PARAM_DEFINE.MAX_FRACTION - 1 : index - 1;
                if (m_isUsed[i] == 0 && m_isUsed[index] == 0 && m_isUsed[nUp] == 0 && m_isUsed[nLeft] == 0)
                {
                    return fR1 > fR2 ? index : i;
                }
                return -1;
            }
        }
        return -1;
    }

    /**
     * 检查下标的有效性
     * */
    private void VerifyIndex(ref int nIndex)
    {
        // Wraps by one period only, enough for neighbours of valid slots: -1 becomes 31 and 32
        // becomes 0.
        if (nIndex >= (int)PARAM_DEFINE.MAX_FRACTION)
        {
            nIndex = nIndex - (int)PARAM_DEFINE.MAX_FRACTION;
        }
        if (nIndex < 0)
        {
            nIndex = nIndex + (int)PARAM_DEFINE.MAX_FRACTION;
        }
    }

    /**
     * 判断所选方向左右两侧的使用情况
     * */
    private bool HaveMonsterNearly(int nIndex)
    {
        int nLeftIndex = nIndex-1;
        VerifyIndex(ref nLeftIndex);

        if (m_isUsed[nLeftIndex] > 0)
        {
            return true;
        }

        int nMidIndex = nIndex;
        VerifyIndex(ref nMidIndex);
        // The slot itself counts as crowded only above 1, since this monster's claim is already in
        // it.
        if (m_isUsed[nMidIndex] > 1)
        {
            return true;
        }

        int nRightIndex = nIndex+1;
        VerifyIndex(ref nRightIndex);

        if (m_isUsed[nRightIndex] > 0)
        {
            return true;
        }

        return false;
    }

    private void InitCosSin()
    {
        for (int i = 0; i < (int)PARAM_DEFINE.MAX_FRACTION; i++)
        {
            m_fSin[i] = Mathf.Sin(i * 2 * Mathf.PI / (int)PARAM_DEFINE.MAX_FRACTION);
            // Cosine taken as sin(x + π/2).
            m_fCos[i] = Mathf.Sin(i * 2 * Mathf.PI / (int)PARAM_DEFINE.MAX_FRACTION + Mathf.PI / 2);
        }
    }

    private float GetCos(int index)
    {
        // An out-of-range index yields 0, leaving the target on the player along that axis.
        if (index < 0 || index >= (int)PARAM_DEFINE.MAX_FRACTION)
        {
            return 0;
        }
        return m_fCos[index];
    }

    private float GetSin(int index)
    {
        if (index < 0 || index >= (int)PARAM_DEFINE.MAX_FRACTION)
        {
            return 0;
        }
        return m_fSin[index];
    }

    private int GetIndex(float fValue)
    {
        int i = 0;
        for (; i < (int)PARAM_DEFINE.MAX_FRACTION; i++)
        {
            // Rounds up to the first slot whose angle is at least fValue; values beyond slot 31's
            // angle (about 6.09) wrap to slot 0.
            if (i * 2 * Mathf.PI / (int)PARAM_DEFINE.MAX_FRACTION >= fValue)
            {
                return i;
            }
        }
        if (i == (int)PARAM_DEFINE.MAX_FRACTION)
        {
            return 0;
        }
        return -1;
    }

}
