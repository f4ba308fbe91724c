using UnityEngine;

/// <summary>
/// The limited summon screen (not in this code base; it stays a blank placeholder). The result
/// popup reads its number of free limited summons per day.
/// </summary>
public class UILimitedSummon : MonoBehaviour
{
    public static int freeCount = 1;
}
