// Stand-in for the Facebook Unity SDK's App Events (FB.AppEvents.LogEvent): a plain no-effect
// stand-in, nothing is sent.
using System.Collections.Generic;

public static class FB
{
    public static class AppEvents
    {
        public static void LogEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null) { }
    }
}
