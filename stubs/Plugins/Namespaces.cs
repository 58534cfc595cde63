// Stand-in for the namespaces StrangeIoC.scripts.eventBus and WELMEZOCommonIOS, which the game only imports.
namespace StrangeIoC.scripts.eventBus
{
    // A namespace exists only if it holds a type.
    internal static class EventBusMarker { }
}

namespace WELMEZOCommonIOS
{
    // A namespace exists only if it holds a type.
    internal static class WELMEZOCommonIOSMarker { }
}
