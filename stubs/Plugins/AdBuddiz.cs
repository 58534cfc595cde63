// Stand-in for the AdBuddiz ads plug-in (AdBuddizBinding, AdBuddizListener): shows nothing, never connects.
using System;
using UnityEngine;

public static class AdBuddizBinding
{
    public static void showAd() { }
}

public class AdBuddizListener : MonoBehaviour
{
#pragma warning disable CS0067 // never raised: the service never connects
    public static event Action didFailToLoadInterstitialEvent;
    public static event Action didShowInterstitialEvent;
#pragma warning restore CS0067
}
