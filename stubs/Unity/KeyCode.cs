// Stand-in for Unity's KeyCode: the keys in use, with Unity's numeric values.
namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }
}
