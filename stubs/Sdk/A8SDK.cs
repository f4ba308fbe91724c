// Stand-in for the A8 channel-SDK aggregator (sign-in). Plain: no SDK is present, so it holds
// empty sign-in data; the game's flags (GameDefine.A8SDK off) keep the plain account path.
public class A8SDK
{
    public class SdkData
    {
        public string SdkToken = string.Empty;
        public string SdkSdkId = string.Empty;
        public string SdkUId = string.Empty;
    }

    static A8SDK s_Instance;
    public static A8SDK Instance { get { return s_Instance ?? (s_Instance = new A8SDK()); } }

    public SdkData Data = new SdkData();
}
