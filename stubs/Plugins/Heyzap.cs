// Stand-in for the Heyzap ads plug-in (HeyzapAds, HZInterstitialAd): shows nothing, never connects, so no ad state is reported.
public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;

    public delegate void AdDisplayListener(string adState);

    public static void start(int flags) { }

    public static void setDisplayListener(AdDisplayListener listener) { }
}

public static class HZInterstitialAd
{
    public static void show(string tag) { }
}
