// Stand-in for the AppsFlyer analytics tracker. Plain: events go nowhere.
public static class AppsFlyerTrackerHelper
{
    public static void TrackLoginEvent(string userId) { }
}
