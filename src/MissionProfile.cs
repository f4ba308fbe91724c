/*
 * Keeps the player's mission records keyed by mission ID, filled first from a server packet and
 * then updated one mission at a time. Each new record is attached to its level config, and
 * missions with no config are dropped. The initialized flag stays false during the first packet
 * load, so chapter and unlock progress are only recorded for stars earned after that load. Reset
 * clears the records and returns to the pre-load state.
 */
using System.Collections.Generic;

public class MissionProfile
{
    private bool initialized;
    public Dictionary<uint, MISSION_INFO> missionDict = new Dictionary<uint, MISSION_INFO>();
    public MissionProfile() { }
    public void Reset()
    {
        this.missionDict.Clear();
        this.initialized = false;
    }
    public MISSION_INFO GetMission(uint MissionID)
    {
        if (missionDict.ContainsKey(MissionID))
        {
            return missionDict[MissionID];
        }
        return null;
    }
    public void SetMissionsByPacket(GCMissionInfo pPakcet)
    {
        // Every mission in the packet is stored before initialized is set, so none of them
        // triggers CheckChapterFinish.
        for (ushort i = 0; i < pPakcet.GetCount(); i++)
        {
            this.SetMission(pPakcet.GetMission(i));
        }
        this.initialized = true;
    }
    public void SetMission(MISSION_INFO MissionData)
    {
        if (MissionData == null)
        {
            return;
        }
        // The ID is unsigned, so this rejects only ID 0.
        if(MissionData.m_MissionID <= 0)
        {
            return;
        }
        // The stored object is updated in place, keeping its attached m_baseData instead of
        // swapping in the incoming object.
        if (missionDict.ContainsKey(MissionData.m_MissionID))
        {
            int oldStar = missionDict[MissionData.m_MissionID].m_Star;
            // Progress is checked only on a first clear: stars going from 0 to above 0 after the
            // initial load.
            if (this.initialized && oldStar == 0 && MissionData.m_Star > 0)
            {
                this.CheckChapterFinish((int)MissionData.m_MissionID);
            }
            missionDict[MissionData.m_MissionID].m_Star = MissionData.m_Star;
            missionDict[MissionData.m_MissionID].m_FininshCount = MissionData.m_FininshCount;
            missionDict[MissionData.m_MissionID].m_ResetCount = MissionData.m_ResetCount;
            
            return;
        }
        // A mission whose level has no config is never stored.
        RESINFO.LevelConfigData levelConfig = Singleton<ProfileHelper>.Instance.getLevelConfig((int)MissionData.m_MissionID);
        if(levelConfig == null)
        {
            return;
        }
        MissionData.m_baseData = levelConfig;
        missionDict.Add(MissionData.m_MissionID, MissionData);

        if (this.initialized && MissionData.m_Star > 0)
        {
            this.CheckChapterFinish((int)MissionData.m_MissionID);
        }
    }
    /// <summary>
    /// The ushort ID is widened to the uint key, so only IDs up to 65535 can be removed.
    /// </summary>
    public void DelMission(ushort missionID)
    {
        if (missionID <= 0)
        {
            return;
        }
        if (missionDict.ContainsKey(missionID))
        {
            missionDict.Remove(missionID);
        }
    }

    public void CheckChapterFinish( int levelID )
    {
        RESINFO.LevelConfigData levelConfig = Singleton<ProfileHelper>.Instance.getLevelConfig(levelID);
        RESINFO.LevelConfigData successorLevelConfig = Singleton<ProfileHelper>.Instance.getLevelConfig(levelConfig.iSuccessorLevelID);
        // A level finishes its chapter when it has no successor, or when its successor is in a
        // later chapter. For example, a level in chapter 1 whose successor is in chapter 2
        // qualifies.
        if ((successorLevelConfig == null || levelConfig.iChapter < successorLevelConfig.iChapter))
        {
            Singleton<PlayerProfile>.Instance.ChapterFinishLevel = levelID;
        }

        // A nonzero mode ID means clearing this level unlocks a mode.
        int modelID = Singleton<ProfileHelper>.Instance.getUnlockModeIDInLevel(levelConfig.iID);
        if (modelID != 0)
        {
            Singleton<PlayerProfile>.Instance.UnlcokModelFinishLevel = levelID;
        }
    }
}
