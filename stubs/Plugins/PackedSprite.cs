// Stand-in for the sprite plug-in's PackedSprite (and its SpriteRoot base): keeps its tint; nothing is drawn.
using UnityEngine;

public class SpriteRoot : MonoBehaviour
{
    public Color color = Color.white;

    public virtual void SetColor(Color c)
    {
        color = c;
    }
}

public class PackedSprite : SpriteRoot
{
}
