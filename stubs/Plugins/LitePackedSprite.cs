// Stand-in for the sprite plug-in's LitePackedSprite: the light sprite the shapes are drawn with.
public class LitePackedSprite : SpriteRoot
{
}
