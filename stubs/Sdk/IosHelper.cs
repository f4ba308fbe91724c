// Stand-in for the iOS helper (TalkingData analytics events). Plain: events go nowhere.
public class IosHelper
{
    static IosHelper s_Instance;
    public static IosHelper Instance { get { return s_Instance ?? (s_Instance = new IosHelper()); } }

    public void ZYTalkingDataCustEvent(int eventId) { }
}
