using System;

/// <summary>
/// A flat shape drawn from a texture (the renderer takes a cached GameObject with a
/// LitePackedSprite from PrefabManager and stretches its quad over textureWidth x textureHeight).
/// </summary>
[Serializable]
public class ShapeObject : DisplayObject
{
	public float textureWidth;

	public float textureHeight;

	/// <summary>
	/// The shape takes its own depth slot (otherwise it shares the previous item's).
	/// </summary>
	public bool addDepth = true;

	/// <summary>
	/// Unity layer for the shape's GameObject; -1 keeps the default.
	/// </summary>
	public int layerGO = -1;

	public ShapeObject(float textureWidth, float textureHeight)
	{
		this.textureWidth = textureWidth;
		this.textureHeight = textureHeight;
		_width = textureWidth;
		_height = textureHeight;
	}

	public override bool isShapeObject
	{
		get { return true; }
	}
}
