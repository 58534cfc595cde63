// Stand-in for Unity's Collider and BoxCollider: boxes that the mouse picking of PlayerLoop tests against.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        internal override void CopyStateFrom(Component source, Dictionary<Object, Object> map)
        {
            enabled = ((Collider)source).enabled;
        }
    }

    public class BoxCollider : Collider
    {
        static int _centerCounter;
        Vector3 _center;
        internal int _centerStamp;

        public Vector3 size { get; set; } = Vector3.one;

        public Vector3 center
        {
            get { return _center; }
            // Unity has no such stamp. Pick reads it to break ties.
            set { _center = value; _centerStamp = ++_centerCounter; }
        }

        internal override void CopyStateFrom(Component source, Dictionary<Object, Object> map)
        {
            base.CopyStateFrom(source, map);
            BoxCollider b = (BoxCollider)source;
            size = b.size;
            center = b._center;
        }
    }
}
