using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes and keeps the GameObject that draws each text field (a SpriteText) and each shape (a
/// LitePackedSprite on a quad mesh). The renderer asks for them while it draws; EndFrame, after
/// the draw, destroys those of objects that were not drawn.
/// </summary>
[Serializable]
public class PrefabManager
{
	[NonSerialized]
	private static PrefabManager _instance;

	private Dictionary<DisplayObject, MetaCachedGO> _cache = new Dictionary<DisplayObject, MetaCachedGO>();

	public static PrefabManager getInstance()
	{
		if (_instance == null)
			_instance = new PrefabManager();
		return _instance;
	}

	public MetaCachedGO GetPrefabByTextField(TextField txt)
	{
		MetaCachedGO meta;
		if (!_cache.TryGetValue(txt, out meta))
		{
			GameObject go = new GameObject("TextField " + txt.name);
			meta = new MetaCachedGO(go, go.AddComponent(typeof(SpriteText)));
			_cache[txt] = meta;
			txt.textColorUsed = false;
		}
		if (txt.layoutDirty)
		{
			txt.layoutDirty = false;
			meta.firstDrawPerCache = true;
		}
		meta.used = true;
		return meta;
	}

	public MetaCachedGO GetPrefabByShapeObject(ShapeObject s)
	{
		MetaCachedGO meta;
		if (!_cache.TryGetValue(s, out meta))
		{
			GameObject go = new GameObject("ShapeObject " + s.name);
			meta = new MetaCachedGO(go, go.AddComponent(typeof(LitePackedSprite)));
			MeshFilter filter = (MeshFilter)go.AddComponent(typeof(MeshFilter));
			meta.mesh = new Mesh();
			meta.meshVertices = new Vector3[4];
			meta.mesh.vertices = meta.meshVertices;
			filter.mesh = meta.mesh;
			meta.renderer = (Renderer)go.AddComponent(typeof(MeshRenderer));
			_cache[s] = meta;
		}
		else if (!meta.firstDraw)
		{
			// Hidden on the first draw until its quad is built.
			meta.renderer.enabled = true;
		}
		meta.used = true;
		return meta;
	}

	/// <summary>
	/// Called once a frame after the draw: destroys the GameObjects of the text fields and shapes
	/// that were not drawn this frame.
	/// </summary>
	public void EndFrame()
	{
		List<DisplayObject> gone = null;
		foreach (KeyValuePair<DisplayObject, MetaCachedGO> pair in _cache)
		{
			if (pair.Value.used)
			{
				pair.Value.used = false;
			}
			else
			{
				if (gone == null)
					gone = new List<DisplayObject>();
				gone.Add(pair.Key);
			}
		}
		if (gone == null)
			return;
		for (int i = 0; i < gone.Count; i++)
		{
			UnityEngine.Object.Destroy(_cache[gone[i]].go);
			_cache.Remove(gone[i]);
			// Drawn again later, it gets a new GameObject and takes its text again.
			TextField txt = gone[i] as TextField;
			if (txt != null)
				txt.textDirty = true;
		}
	}
}
