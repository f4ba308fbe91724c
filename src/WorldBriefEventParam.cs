/*
 * Event payload holding raw brief info bytes, a guild index count byte and guild indexes.
 */
using UnityEngine;

public class WorldBriefEventParam : EventParam
{
    public byte[] briefInfos;
    public byte guildIndexNum;
    public uint[] guildIndexes;
}
