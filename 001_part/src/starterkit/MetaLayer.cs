using System;

/// Data of one level layer, read from a <Layer> of the level XML.
[Serializable]
public class MetaLayer : MetaObject
{
	public string name = "";
	/// Depth: the higher, the nearer the camera (drawn in front).
	public float z;
	public bool isDrawable = true;
	/// The layer where the actors live and collide.
	public bool isActionLayer;
	/// How much the layer follows the camera (1: moves with the level, 0.5: half as fast).
	public float compression = 1;
	public int levelPartWidth;
	public int levelPartHeight;
	public float xOffset;
	public float yOffset;
	public string fxVisual = "";
	public string enemyVisual = "";
	/// Qualified class name of the layer's visual (<Visual dynamicVisual="...">), "" when none.
	public string dynamicVisual = "";

	public MetaLayer()
	{
	}

	public override void cloneAttributes(MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		MetaLayer m = metaObject as MetaLayer;
		name = m.name;
		z = m.z;
		isDrawable = m.isDrawable;
		isActionLayer = m.isActionLayer;
		compression = m.compression;
		levelPartWidth = m.levelPartWidth;
		levelPartHeight = m.levelPartHeight;
		xOffset = m.xOffset;
		yOffset = m.yOffset;
		fxVisual = m.fxVisual;
		enemyVisual = m.enemyVisual;
		dynamicVisual = m.dynamicVisual;
	}
}
