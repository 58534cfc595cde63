// Stand-in for Unity's Event (the GUI event); the game only names the type.
namespace UnityEngine
{
    public class Event
    {
    }
}
