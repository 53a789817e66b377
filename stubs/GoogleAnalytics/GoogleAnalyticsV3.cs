// Stand-in for the Google Analytics plug-in: each hit is printed as one line and nothing goes to a network.
using UnityEngine;

public class GoogleAnalyticsV3 {
    public static readonly GoogleAnalyticsV3 Instance = new GoogleAnalyticsV3();

    public void LogScreen(string title) => Debug.Log("Analytics screen: " + title);

    public void LogEvent(EventHitBuilder builder) => Debug.Log("Analytics event: " + builder);

    public void LogTiming(TimingHitBuilder builder) => Debug.Log("Analytics timing: " + builder);
}
