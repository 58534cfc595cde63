using System;
using System.Collections.Generic;
using System.Globalization;

/// Creates the meta (data) objects: the game's own metas from its MetaFactory (CreateMetaData),
/// and the framework's metas (game, level, behavior, effect ...). One instance: getinstance().
[Serializable]
public class MetaManager
{
	private static MetaManager _instance;

	public Game context;
	public MetaFactory metaFactory;

	public MetaManager(Game context, MetaFactory metaFactory)
	{
		this.context = context;
		this.metaFactory = metaFactory;
		_instance = this;
	}

	public static MetaManager getinstance()
	{
		return _instance;
	}

	/// A new meta of the class registered under id in the MetaFactory, initialised.
	public virtual MetaObject CreateMetaData(int id)
	{
		MetaObject meta = (MetaObject)metaFactory.GetNewInstance(id);
		meta.factoryId = id;
		meta.Init(null, context);
		return meta;
	}

	/// The meta is no longer used.
	public virtual void DestroyMetaData(MetaObject meta)
	{
		if (meta != null && meta.isInit) meta.Destroy();
	}

	private T CreateFrameworkMeta<T>() where T : MetaObject, new()
	{
		T meta = new T();
		meta.Init(null, context);
		return meta;
	}

	public virtual MetaGame CreateMetaGame(int width, int height)
	{
		MetaGame meta = CreateFrameworkMeta<MetaGame>();
		meta.width = width;
		meta.height = height;
		meta.debug = false;
		return meta;
	}

	/// Behavior data: instanceType is the behavior class id, param its numbers (may be null).
	public virtual MetaBehavior CreateMetaBehavior(int id, float[] param)
	{
		MetaBehavior meta = CreateFrameworkMeta<MetaBehavior>();
		meta.instanceType = id;
		meta.param = param;
		return meta;
	}

	/// Game effect data: effect class idEffect showing animation idAnim at (px, py) in the
	/// container containerId (GameEffectContainerId) of the layer.
	public virtual MetaGameEffect CreateMetaGameEffect(int idEffect, int idAnim, int containerId, float px, float py, int lifeTime, bool looping, MetaLayer metaLayer)
	{
		MetaGameEffect meta = CreateFrameworkMeta<MetaGameEffect>();
		meta.instanceType = idEffect;
		meta.idAnim = idAnim;
		meta.containerId = containerId;
		meta.x = px;
		meta.y = py;
		meta.lifeTime = lifeTime;
		meta.looping = looping;
		meta.metaLayer = metaLayer;
		return meta;
	}

	/// Level data from a <Level> element: its level event class, start positions, camera start
	/// ("x~y~z") and bounds ("minX~maxX~minY~maxY"), and its layers.
	public virtual MetaLevel CreateMetaLevel(XML xml, Game context)
	{
		MetaLevel level = CreateFrameworkMeta<MetaLevel>();
		level.xml = xml;
		level.name = xml.GetAttribute("Name");
		level.levelEventId = xml.GetAttribute("levelEventId");
		level.visualStaticBack = xml.GetAttribute("visualStaticBack");

		XML start = xml.GetNode("startPos");
		if (start != null)
		{
			string[] names = start.attributeNames;
			for (int i = 0; i < names.Length; i++)
			{
				float[] v = ParseList(start.GetAttribute(names[i]));
				if (names[i] == "cameraPos")
				{
					level.cameraX = At(v, 0);
					level.cameraY = At(v, 1);
					level.cameraZ = At(v, 2);
				}
				else if (names[i] == "cameraBounds")
				{
					level.cameraMinX = At(v, 0);
					level.cameraMaxX = At(v, 1);
					level.cameraMinY = At(v, 2);
					level.cameraMaxY = At(v, 3);
				}
				else
				{
					level.startPositions[names[i]] = new float[] { At(v, 0), At(v, 1) };
				}
			}
		}

		XML[] layerNodes = xml.GetNodes("Layer");
		level.layers = new MetaLayer[layerNodes.Length];
		for (int i = 0; i < layerNodes.Length; i++) level.layers[i] = CreateMetaLayer(layerNodes[i], context);
		return level;
	}

	public virtual MetaLayer CreateMetaLayer(XML xml, Game context)
	{
		MetaLayer layer = CreateFrameworkMeta<MetaLayer>();
		layer.name = xml.GetAttribute("Name");
		layer.z = ParseFloat(xml.GetAttribute("z"), 0);
		layer.isDrawable = ParseBool(xml.GetAttribute("bDrawable"), true);
		layer.isActionLayer = ParseBool(xml.GetAttribute("bActionLayer"), false);
		layer.compression = ParseFloat(xml.GetAttribute("compression"), 1);
		layer.levelPartWidth = (int)ParseFloat(xml.GetAttribute("levelPartWidth"), 0);
		layer.levelPartHeight = (int)ParseFloat(xml.GetAttribute("levelPartHeight"), 0);
		layer.xOffset = ParseFloat(xml.GetAttribute("xOffset"), 0);
		layer.yOffset = ParseFloat(xml.GetAttribute("yOffset"), 0);
		layer.fxVisual = xml.GetAttribute("fxVisual");
		layer.enemyVisual = xml.GetAttribute("enemyVisual");
		XML visual = xml.GetNode("Visual");
		if (visual != null) layer.dynamicVisual = visual.GetAttribute("dynamicVisual");
		return layer;
	}

	private static float At(float[] v, int i)
	{
		return i < v.Length ? v[i] : 0;
	}

	/// "500~500" -> {500, 500}.
	public static float[] ParseList(string s)
	{
		if (string.IsNullOrEmpty(s)) return new float[0];
		string[] parts = s.Split('~');
		float[] res = new float[parts.Length];
		for (int i = 0; i < parts.Length; i++) res[i] = ParseFloat(parts[i], 0);
		return res;
	}

	public static float ParseFloat(string s, float defaultValue)
	{
		float v;
		if (s != null && float.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v)) return v;
		return defaultValue;
	}

	public static bool ParseBool(string s, bool defaultValue)
	{
		if (string.IsNullOrEmpty(s)) return defaultValue;
		s = s.Trim().ToLowerInvariant();
		return s == "true" || s == "1";
	}
}
