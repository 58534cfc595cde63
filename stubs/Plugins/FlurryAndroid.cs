// Stand-in for the Flurry analytics plug-in: events go nowhere.
public static class FlurryAndroid
{
    public static void logEvent(string eventName, bool isTimed) { }
    public static void onEndSession() { }
}
