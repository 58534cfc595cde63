using System;
using System.Collections.Generic;

/// Data of one level, read from the level XML by MetaManager.CreateMetaLevel.
[Serializable]
public class MetaLevel : MetaObject
{
	public string name = "";
	/// Qualified class name of the level event ("com.starterkit.levelEvent.LevelEvent1").
	public string levelEventId = "";
	public string visualStaticBack = "";
	public MetaLayer[] layers = new MetaLayer[0];

	/// Start positions by name ("hero1" -> x, y).
	public Dictionary<string, float[]> startPositions = new Dictionary<string, float[]>();

	/// Camera start (cameraPos "x~y~z").
	public float cameraX;
	public float cameraY;
	public float cameraZ;

	/// Camera limits (cameraBounds "minX~maxX~minY~maxY"); the view stays inside them.
	public float cameraMinX;
	public float cameraMaxX;
	public float cameraMinY;
	public float cameraMaxY;

	/// The XML the level was read from.
	public XML xml;

	public MetaLevel()
	{
	}

	public MetaLayer actionLayer
	{
		get
		{
			for (int i = 0; i < layers.Length; i++)
			{
				if (layers[i].isActionLayer) return layers[i];
			}
			return layers.Length > 0 ? layers[0] : null;
		}
	}

	public float GetStartX(string name)
	{
		float[] p;
		return startPositions.TryGetValue(name, out p) ? p[0] : 0;
	}

	public float GetStartY(string name)
	{
		float[] p;
		return startPositions.TryGetValue(name, out p) ? p[1] : 0;
	}

	public override void cloneAttributes(MetaObject metaObject)
	{
		base.cloneAttributes(metaObject);
		MetaLevel m = metaObject as MetaLevel;
		name = m.name;
		levelEventId = m.levelEventId;
		visualStaticBack = m.visualStaticBack;
		layers = new MetaLayer[m.layers.Length];
		for (int i = 0; i < layers.Length; i++) layers[i] = m.layers[i].clone() as MetaLayer;
		startPositions = new Dictionary<string, float[]>();
		foreach (KeyValuePair<string, float[]> kv in m.startPositions) startPositions[kv.Key] = (float[])kv.Value.Clone();
		cameraX = m.cameraX;
		cameraY = m.cameraY;
		cameraZ = m.cameraZ;
		cameraMinX = m.cameraMinX;
		cameraMaxX = m.cameraMaxX;
		cameraMinY = m.cameraMinY;
		cameraMaxY = m.cameraMaxY;
		xml = m.xml;
	}
}
