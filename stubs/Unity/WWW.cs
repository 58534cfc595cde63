// Stand-in for Unity's WWW: there is no network here, so every request is done at once with an error and no text.
namespace UnityEngine
{
    public sealed class WWW
    {
        public WWW(string url) { }

        public bool isDone { get { return true; } }
        public string error { get { return "Could not connect: no network in this build"; } }
        public string text { get { return ""; } }
    }
}
