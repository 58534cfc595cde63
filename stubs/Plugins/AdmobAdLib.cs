// Stand-in for the AdMob plug-in's namespace AdmobAdLib; the game only imports it.
namespace AdmobAdLib
{
    // A namespace exists only if it holds a type.
    internal static class AdmobAdLibMarker { }
}
