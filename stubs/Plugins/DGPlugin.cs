// Stand-in for the DGPlugin entitlement (purchases restore) plug-in: never connects, so no entitlements arrive.
using UnityEngine;

public delegate void DGPluginEntitlementEvent(string[] entitlements);

public class DGPlugin : MonoBehaviour
{
#pragma warning disable CS0067 // never raised: the service never connects
    public event DGPluginEntitlementEvent OnEntitlementsLoaded;
#pragma warning restore CS0067

    public void LoadEntitlements() { }
}
