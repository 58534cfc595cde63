// Stand-in for Unity's GUITexture: a screen-space picture; only its placement is kept.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GUITexture : Behaviour
    {
        public Rect pixelInset { get; set; }

        internal override void CopyStateFrom(Component source, Dictionary<Object, Object> map)
        {
            base.CopyStateFrom(source, map);
            pixelInset = ((GUITexture)source).pixelInset;
        }
    }
}
