// Stand-in for the AnySDK helper (channel sign-in and analytics events). Plain: no user signed in,
// events go nowhere.
public class AnySdkHelper
{
    static AnySdkHelper s_Instance;
    public static AnySdkHelper Instance { get { return s_Instance ?? (s_Instance = new AnySdkHelper()); } }

    public string GetUserID() { return string.Empty; }
    public string GetPlatformID() { return "0"; }
    public void OnCustomEvent(int eventId) { }
}
